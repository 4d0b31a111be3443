/*
 * Holds one process-wide table of user-facing messages in Korean and English, and returns a
 * message by index in the language chosen at construction. The constructor fills both lists in
 * step, so one index names the same message in each, and stores them in static fields. GetMessage
 * reads those fields, so an instance must be created before any lookup. Creating another instance
 * rebuilds the table and switches the language for every caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IrisNetworkViewer.Class
{
    public class ProgramMessage
    {
        public enum Language
        {
            KOR,
            ENG
        }

        /// <summary>
        /// Index of each message in the table that the code reads by name.
        /// </summary>
        public enum Idx
        {
            NoData = 0,
            DelGroup_Ask = 1,
            DelGroup_Title = 2,
            DelDVR_Ask1 = 3,
            DelDVR_Ask2 = 4,
            SelectFilePath = 5,
            /// <summary>
            /// Positions 6 to 10 have no name here, so Connect jumps to 11, the twelfth pair added
            /// in the constructor; each value must stay equal to its list position.
            /// </summary>
            Connect = 11,
            Disconnect = 12,
            Modify = 13,
            Delete = 14,
            NewGroup = 15,
            DelGroup = 16,
            AddDVR = 17
        }

        /// <summary>
        /// Static and shared by all instances; it stays null until the constructor has run, so an
        /// earlier GetMessage call throws NullReferenceException.
        /// </summary>
        static Dictionary<Language, List<string>> Message;
        static Language language;

        public ProgramMessage(Language lang)
        {
            language = lang;
            
            Message = new Dictionary<Language, List<string>>();
            
            List<string> kor = new List<string>();
            List<string> eng = new List<string>();
            //eng - kor
            eng.Add("Empty Data");
            kor.Add("시간데이터 없음");

            eng.Add("This will remove selected group and ALL of its childs. Are You sure?");
            kor.Add("해당 그룹을 삭제하시겠습니까?");

            eng.Add("Remove group");
            kor.Add("그룹 삭제");

            eng.Add("Group in which you are connecting to the DVR can not be removed.");
            kor.Add("연결중인 DVR이 속해있는 그룹은 제거할수 없습니다.");

            eng.Add("DVR connected to the node can not be removed.");
            kor.Add("DVR연결중에는 DVR노드를 제거할수 없습니다.");

            eng.Add("Choose the file path");
            kor.Add("파일의 이름과 경로를 선택하세요.");

            eng.Add("Maximize");
            kor.Add("최대화");

            eng.Add("Type in all field");
            kor.Add("모든 필드를 채워주세요.");

            eng.Add("File open failed!");
            kor.Add("파일 열기 실패!");

            eng.Add("Folder open failed!");
            kor.Add("폴더 열기 실패!");

            eng.Add("Back");
            kor.Add("돌아가기");

            eng.Add("Connect");
            kor.Add("연결");

            eng.Add("Disconnect");
            kor.Add("연결 해제");

            eng.Add("Modify");
            kor.Add("수정");

            eng.Add("Remove");
            kor.Add("삭제");

            eng.Add("New Group");
            kor.Add("새 그룹");

            eng.Add("Remove Group");
            kor.Add("그룹 삭제");

            eng.Add("Add DVR");
            kor.Add("DVR 추가");
            

            // A fresh dictionary is made on each construction, so adding both keys again never
            // collides.
            Message.Add(Language.KOR, kor);
            Message.Add(Language.ENG, eng);
        }

        /// <summary>
        /// Takes a plain int, so callers cast an Idx value; any index outside 0 to 17 throws from
        /// the list indexer.
        /// </summary>
        public static string GetMessage(int index)
        {
            return Message[language][index];
        }
    }
}
