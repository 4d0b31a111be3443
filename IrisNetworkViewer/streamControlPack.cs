using IrisNetworkController;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Value type, so setting inUse on a copy leaves the original unchanged.
    /// </summary>
    public struct streamControlPack
    {
        public StreamControl control;
        public SepView sepview;
        public bool SepMode;
        public bool inUse;
    }
}
