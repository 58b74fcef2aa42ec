// Stand-in for the Skype client program and its COM API (SKYPE4COMLib): there is no Skype and no
// COM here, so this plain in-process object keeps a client's state and lets calls move through
// their states. Status changes are reported one after another on a worker thread, as the client
// reports them, after the method that caused them has returned.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SKYPE4COMLib
{
    public enum TUserStatus { cusOffline, cusOnline }

    public enum TCallStatus
    {
        clsRouting, clsRinging, clsInProgress, clsBusy, clsCancelled, clsFailed, clsFinished, clsMissed, clsRefused
    }

    public enum TAttachmentStatus { apiAttachUnknown, apiAttachSuccess }

    public delegate void CallStatusHandler(Call pCall, TCallStatus status);
    public delegate void UserStatusHandler(TUserStatus status);

    public interface Skype
    {
        event CallStatusHandler CallStatus;
        event UserStatusHandler UserStatus;
        string CurrentUserHandle { get; }
        TUserStatus CurrentUserStatus { get; }
        void ChangeUserStatus(TUserStatus status);
        UserCollection User { get; }
        Call PlaceCall(string target, string target2, string target3, string target4);
        Client Client { get; }
        TAttachmentStatus AttachmentStatus { get; }
        void Attach(int protocol, bool wait);
    }

    public class SkypeClass : Skype
    {
        /// <summary>How long the other end takes to pick up a placed call.</summary>
        private const int CONNECT_DELAY_MS = 100;
        private Task _reports = Task.FromResult(0);
        private readonly Client _client = new Client();

        public event CallStatusHandler CallStatus;
        public event UserStatusHandler UserStatus;

        public string CurrentUserHandle { get { return Environment.UserName; } }
        public TUserStatus CurrentUserStatus { get; private set; } = TUserStatus.cusOnline;
        public UserCollection User { get { return new UserCollection(); } }
        public Client Client { get { return _client; } }
        public TAttachmentStatus AttachmentStatus { get; private set; }

        public void ChangeUserStatus(TUserStatus status)
        {
            CurrentUserStatus = status;
            Report(0, () => { if (UserStatus != null) UserStatus(status); });
        }

        public void Attach(int protocol, bool wait)
        {
            AttachmentStatus = TAttachmentStatus.apiAttachSuccess;
        }

        public Call PlaceCall(string target, string target2, string target3, string target4)
        {
            Call call = new Call(this, TCallStatus.clsRouting);
            ReportCall(call, TCallStatus.clsInProgress, CONNECT_DELAY_MS);
            return call;
        }

        /// <summary>Makes an incoming call ring, as when the other end calls this user.</summary>
        public Call RingIncomingCall()
        {
            Call call = new Call(this, TCallStatus.clsRouting);
            ReportCall(call, TCallStatus.clsRinging, 0);
            return call;
        }

        internal void ReportCall(Call call, TCallStatus status, int delayMs)
        {
            Report(delayMs, () =>
            {
                call.Status = status;
                if (CallStatus != null) CallStatus(call, status);
            });
        }

        private void Report(int delayMs, Action report)
        {
            lock (this)
            {
                _reports = _reports.ContinueWith(previous =>
                {
                    Thread.Sleep(delayMs);
                    report();
                });
            }
        }
    }

    public class Client
    {
        public bool IsRunning { get; private set; }

        public void Start(bool minimized, bool noSplash)
        {
            IsRunning = true;
        }

        /// <summary>There is no window to minimize.</summary>
        public void Minimize()
        {
        }
    }

    public class User
    {
        public string Handle { get; private set; }

        public User(string handle)
        {
            Handle = handle;
        }
    }

    public class UserCollection
    {
        public User this[string handle] { get { return new User(handle); } }
    }

    public class Call
    {
        private static int _lastId;
        private readonly SkypeClass _skype;

        public int Id { get; private set; }
        public TCallStatus Status { get; internal set; }

        internal Call(SkypeClass skype, TCallStatus status)
        {
            _skype = skype;
            Id = Interlocked.Increment(ref _lastId);
            Status = status;
        }

        public void Answer()
        {
            _skype.ReportCall(this, TCallStatus.clsInProgress, 0);
        }

        public void Finish()
        {
            _skype.ReportCall(this, TCallStatus.clsFinished, 0);
        }
    }
}
