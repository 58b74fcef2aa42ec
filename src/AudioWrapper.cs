/*
 * Places and answers Skype voice calls through the Skype4COM automation object and reports call
 * state through two events. The caller sets the remote username with SetSinkUsername before
 * calling StartCall. StartCall makes sure the client is running and attached, brings the account
 * online, places the call, and turns calling availability off until the status handler hears that
 * the call connected or ended. The status handler auto-answers a ringing call when none is tracked
 * and forgets the tracked call when it ends. Failures fall back to Reconnect, which blocks until
 * the client is running and attached.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using SKYPE4COMLib;

namespace MEdiaSpaceCore
{
    public class AudioWrapper
    {

        /// <summary>
        /// Raised with true when any call reaches in-progress, and with false when the tracked call
        /// ends in one of the six end states.
        /// </summary>
        public delegate void CallConnectedHandler(Boolean talking);
        public event CallConnectedHandler CallConnected;

        /// <summary>
        /// Raised with false just before a call is placed, and with true once placing fails, a call
        /// is in progress, or the tracked call ends.
        /// </summary>
        public delegate void CallingAvailableHandler(Boolean available);
        public event CallingAvailableHandler CallingAvailable;

        /// <summary>
        /// Static, so every instance shares one Skype object, and each constructor adds another
        /// pair of handlers to it.
        /// </summary>
        private static Skype _skypeObject = new SkypeClass();
        private String _sinkUsername = null;
        /// <summary>
        /// The call being tracked, or null; set by placing or auto-answering a call and cleared
        /// only when that same call ends.
        /// </summary>
        private Call _skypeCall = null;

        public AudioWrapper()
        {
            _skypeObject.CallStatus += _skypeObject_CallStatus;
            _skypeObject.UserStatus += _skypeObject_UserStatus;
        }

        public String CurrentHandle()
        {
            if (_skypeObject != null)
                return _skypeObject.CurrentUserHandle;
            else
                return null;
        }

        public void SetSinkUsername(String sinkUsername)
        {
            _sinkUsername = sinkUsername;
        }

        public void StartCall()
        {
            // Without a username set, nothing is attempted and no event is raised.
            if (_sinkUsername == null)
                return;

            // Blocks until the client runs and the API attachment succeeds, since the user lookup
            // and call below need both.
            Reconnect();

            if (_skypeObject.CurrentUserStatus == TUserStatus.cusOffline)
            {
                _skypeObject.ChangeUserStatus(TUserStatus.cusOnline);
            }

            User sinkUser = _skypeObject.User[_sinkUsername];
            if (sinkUser == null)
            {
                MessageBox.Show("Couldn't connect to the Skype user \"" + _sinkUsername + "\"",
                                "Skype Wrapper Error");
                return;
            }

            // Turned off before placing so a second call can't be started meanwhile; the catch
            // below or the status handler turns it back on.
            if (CallingAvailable != null)
            {
                CallingAvailable(false);
            }

            try
            {
                _skypeCall = _skypeObject.PlaceCall(sinkUser.Handle, null, null, null);
            }
            catch (COMException)
            {
                MessageBox.Show("Couldn't connect to the Skype user \"" + _sinkUsername + "\"",
                                "Skype Wrapper Error");
                if (CallingAvailable != null)
                {
                    CallingAvailable(true);
                }
                // Reattaches after a failed call so the next attempt finds the client ready.
                Reconnect();
            }
        }

        public void StopCall()
        {
            // _skypeCall is not cleared here; the status handler clears it when an end status
            // arrives for the same call Id.
            if (_skypeCall != null)
            {
                try
                {
                    _skypeCall.Finish();
                }
                catch (COMException)
                {
                    Reconnect();
                }
            }
        }

        /// <summary>
        /// Answers an incoming call only while no call is tracked, so a second ringing call does
        /// not replace the current one, and only the tracked call's end ends the conversation.
        /// </summary>
        private void _skypeObject_CallStatus(Call pCall, TCallStatus status)
        {
            _skypeObject.Client.Minimize();

            if (_skypeCall == null &&
                status == TCallStatus.clsRinging)
            {
                _skypeCall = pCall;
                _skypeCall.Answer();
                return;
            }

            // Any call reaching in-progress, tracked or not, raises both events.
            if (status == TCallStatus.clsInProgress)
            {
                if (CallConnected != null)
                {
                    CallConnected(true);
                }
                if (CallingAvailable != null)
                {
                    CallingAvailable(true);
                }
            }
            else if (_skypeCall != null && pCall.Id == _skypeCall.Id &&
                     (status == TCallStatus.clsBusy ||
                      status == TCallStatus.clsCancelled ||
                      status == TCallStatus.clsFailed ||
                      status == TCallStatus.clsFinished ||
                      status == TCallStatus.clsMissed ||
                      status == TCallStatus.clsRefused))
            {
                if (CallConnected != null)
                {
                    CallConnected(false);
                }
                if (CallingAvailable != null)
                {
                    CallingAvailable(true);
                }
                _skypeCall = null;
            }
        }


        private void _skypeObject_UserStatus(TUserStatus status)
        {
            if (status == TUserStatus.cusOffline)
            {
                // Runs inside the event callback and holds it until the client is attached again.
                Reconnect();
            }
        }

        public Boolean IsTalking()
        {
            if (_skypeObject == null || _skypeCall == null)
            {
                return false;
            }
            return _skypeObject.CurrentUserStatus == TUserStatus.cusOnline &&
                    _skypeCall.Status == TCallStatus.clsInProgress;
        }

        /// <summary>
        /// Each loop waits one second after a COMException before trying again and has no attempt
        /// limit, so the caller's thread stays blocked until the client runs and then attaches.
        /// </summary>
        private void Reconnect()
        {
            while (_skypeObject.Client.IsRunning == false)
            {
                try
                {
                    _skypeObject.Client.Start(true, true);
                }
                catch (COMException)
                {
                    Thread.Sleep(1000);
                }
            }

            while (_skypeObject.AttachmentStatus != TAttachmentStatus.apiAttachSuccess)
            {
                try
                {
                    _skypeObject.Attach(5, true);
                }
                catch (COMException)
                {
                    Thread.Sleep(1000);
                }

            }
        }
    }
}
