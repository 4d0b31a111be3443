/*
 * Keeps one DVR's option settings on the viewer side and pushes changes to the device. Each
 * Get/Set pair only caches one settings object in a field that starts as null. Each CmdSet method
 * hands its argument to the DVR's CommandControl without touching those caches. Init must run
 * before any CmdSet call, because it is what fetches CmdControl from the DVR given to the
 * constructor.
 */
using IrisNetworkController;

namespace IrisNetworkViewer
{
    public class Option
    {
        DVR mDvr;
        /// <summary>
        /// Null until Init runs; every CmdSet method dereferences it, so calling one earlier throws
        /// NullReferenceException.
        /// </summary>
        CommandControl CmdControl;
        
        /// <summary>
        /// Cached settings objects, each null until its Set method is called; the Get methods
        /// return them as stored, possibly still null.
        /// </summary>
        SystemInfo sysinfo;
        DisplayInfo dispinfo;
        CameraInfo caminfo;
        RecordInfo recinfo;
        MotionInfo motinfo;
        EventInfo evtinfo;
        WeeklyInfo weekinfo;
        MonthlyInfo monthinfo;
        HDDInfo hddinfo;
        SubUserInfo subinfo;
        
        /// <summary>
        /// Starts as a new DVROptionArgs from the constructor, so GetOptionValue returns that
        /// default until SetOptionValue replaces it.
        /// </summary>
        DVROptionArgs optVal;
       
        frmOption fo;

        public Option(DVR dvr)
        {
            optVal = new DVROptionArgs();
            mDvr = dvr;  
        }

        public void Init()
        {
            // The command channel is taken from the DVR only here, not in the constructor, so an
            // Option can exist before its DVR can supply one.
            CmdControl = mDvr.GetCommandControl();
        }

        public void SetOptionForm(frmOption frmoption)
        {
            fo = frmoption;
        }
        
        public DVROptionArgs GetOptionValue()
        {
            return optVal;
        }

        public void SetOptionValue(DVROptionArgs optionValue)
        {
            // Replaces the stored value as given, with no null check.
            optVal = optionValue;
	}
 
        public SystemInfo GetSystemInfo()
        {
            return sysinfo;
        }

        public void SetSystemInfo(SystemInfo systemInfo)
        {
            sysinfo = systemInfo;
        } 

        public DisplayInfo GetDisplayInfo()
        {
            return dispinfo;
        }

        public void SetDisplayInfo(DisplayInfo displayInfo)
        {
            dispinfo = displayInfo;
        }

        public CameraInfo GetCameraInfo()
        {
            return caminfo;
        }

        public void SetCameraInfo(CameraInfo cameraInfo)
        {
            caminfo = cameraInfo;
        }

        public RecordInfo GetRecordInfo()
        {
            return recinfo;
        }

        public void SetRecordInfo(RecordInfo recordInfo)
        {
            recinfo = recordInfo;
        }

        public MotionInfo GetMotionInfo()
        {
            return motinfo;
        }

        public void SetMotionInfo(MotionInfo motionInfo)
        {
            motinfo = motionInfo;
        }

        public EventInfo GetEventInfo()
        {
            return evtinfo;
        }

        public void SetEventInfo(EventInfo eventInfo)
        {
            evtinfo = eventInfo;
        }

        public WeeklyInfo GetWeeklyInfo()
        {
            return weekinfo;
        }

        public void SetWeeklyInfo(WeeklyInfo weeklyInfo)
        {
            weekinfo = weeklyInfo;
        }

        public MonthlyInfo GetMonthlyInfo()
        {
            return monthinfo;
        }

        public void SetMonthlyInfo(MonthlyInfo monthlyInfo)
        {
            monthinfo = monthlyInfo;
        }

        public HDDInfo GetHDDInfo()
        {
            return hddinfo;
        }

        public void SetHDDInfo(HDDInfo hddInfo)
        {
            hddinfo = hddInfo;
        }

        public SubUserInfo GetSubUserInfo()
        {
            return subinfo;
        }

        public void SetSubUserInfo(SubUserInfo subUserInfo)
        {
            subinfo = subUserInfo;
        }

        public void GetAllInfo()
        {

            
        }


        /// <summary>
        /// Sends straight away and leaves sysinfo unchanged, so GetSystemInfo still returns
        /// whatever SetSystemInfo last stored; the CmdSet methods below behave the same way for
        /// their own fields.
        /// </summary>
        public void CmdSetSystemInfo(SystemInfo sys)
        {
            CmdControl.SendSysinfo(sys);
        }

        public void CmdSetDisplayInfo(DisplayInfo display)
        {
            CmdControl.SendDispinfo(display);
        }
        public void CmdSetCameraInfo(CameraInfo camera)
        {
            CmdControl.SendCaminfo(camera);
        }
        public void CmdSetRecordInfo(RecordInfo record)
        {
            CmdControl.SendRecordinfo(record);
        }
        public void CmdSetMotionInfo(MotionInfo motion)
        {
            CmdControl.SendMotioninfo(motion);
        }
        public void CmdSetEventInfo(EventInfo evt)
        {
            CmdControl.SendEvtinfo(evt);
        }
        public void CmdSetWeekInfo(WeeklyInfo week)
        {
            CmdControl.SendWeekinfo(week);
        }
        public void CmdSetMonthInfo(MonthlyInfo month)
        {
            CmdControl.SendMonthinfo(month);
        }
        public void CmdSetHddInfo(HDDInfo hdd)
        {
            CmdControl.SendHddinfo(hdd);
        }
        public void CmdSetSubInfo(SubUserInfo sub)
        {
            CmdControl.Sendsubinfo(sub);
        }
    }
}
