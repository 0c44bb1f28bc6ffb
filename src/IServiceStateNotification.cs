/*
 * Events raised around service shutdown and around system suspend and resume, for subscribers to
 * react to.
 */
using System;

namespace BravaRex.Common
{
    public interface IServiceStateNotification
    {

        event EventHandler OnServicePreShutDown;
        event EventHandler OnServiceShutDown;
        event EventHandler OnSystemEnteringSuspend;
        event EventHandler OnSystemResumingFromSuspend;
    }
}
