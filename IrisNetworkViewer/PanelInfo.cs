/*
 * Value-type record of one panel's flags, stream control, DVR and q_idx.
 */
using IrisNetworkController;

namespace IrisNetworkViewer
{
    public struct PanelInfo
    {
        public bool isUse;
        public StreamControl sc;
        public int q_idx;
        public bool isVisible;
        public DVR dvr;
    }
}
