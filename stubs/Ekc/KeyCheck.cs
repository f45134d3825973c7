// Stand-in for the vendor's licence key checker (Ekc.dll), which cannot be had here. It is a licence
// check that always refuses: not registered, no days and no executions left, and no key data.
// Nothing can set it otherwise.
namespace Ekc
{
    public class KeyCheck
    {
        public int MaxDay => 0;

        public int DayLeft => 0;

        public int MaxExec => 0;

        public int ExecCount => 0;

        public int SrvIdx => 0;

        public int MaxUser => 0;

        public bool IsRegistered() => false;

        public string GetKeyData(int offset, int length) => string.Empty;
    }
}
