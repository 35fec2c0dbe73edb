// Stand-in for the maker's Ku library (no registry serves it): the logger and the callback interfaces.
using System;

namespace Ku
{
    /// <summary>A588 only creates its logger; nothing is written through it.</summary>
    public class KuLog
    {
        public KuLog(string file)
        {
        }
    }

    public interface IProgress
    {
        void OnStart();
        void OnStop();
        void OnProgress(long current, long max, params object[] args);
    }

    public interface IError
    {
        void OnError(Exception ex);
    }
}
