// Stand-in for the host program's plug-in SDK (the real SDK is not available here):
// the base of a plug-in's options document.
using System;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    [Serializable]
    public abstract class BaseOptions
    {
    }
}
