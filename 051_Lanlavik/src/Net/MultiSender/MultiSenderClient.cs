using System;
using System.Collections.Generic;
using System.Xml;
using Lanlavik.Net.MultiSender.Recipients;
using Lanlavik.Net.MultiSender.Channels;

namespace Lanlavik.Net.MultiSender
{
    /// <summary>
    /// Class to handle a multi-sending operation.
    /// 
    /// 
    /// This class provides methods to use a list of sending.
    /// This class use the Composite design pattern. For each kind
    /// of multi-sending (SMS, CSV, XML ...) implements an inherited
    /// class from this class.
    /// </summary>
    public abstract class MultiSenderClient<TKey, TRecipient>
        where TRecipient : Recipient, new()
    {
        /// <summary>The recipients collection</summary>
        private readonly RecipientCollection<TRecipient> _recipients = new RecipientCollection<TRecipient>();
        /// <summary>The collection of the channels available to send</summary>
        private ChannelCollection _channels;
        /// <summary>The number of sending on each recipient (redundel)</summary>
        private int _nbSendingByRecipient = 1;
        /// <summary>The date to begin sending</summary>
        private Nullable<DateTime> _dateSending;
        /// <summary>The login for authentication on the web service</summary>
        private string _login;
        /// <summary>The password for authentication on the web service</summary>
        private string _password;
        /// <summary>Indicate if the account has been validated by the server</summary>
        private bool _accountValided = false;


        /// <summary>
        /// Constructs a new instance of MultiSenderClient.
        /// </summary>
        protected MultiSenderClient()
        {
        }


        /// <summary>
        /// Gets if the account is validated
        /// </summary>
        protected bool AccountValided
        {
            get
            {
                return _accountValided;
            }
        }

        /// <summary>
        /// Gets the collection of the channels available to send
        /// </summary>
        public ChannelCollection Channels
        {
            get
            {
                // Channels are created on first access, not in the constructor. CreateChannels
                // runs once per instance unless that first call throws.
                if (this._channels == null)
                {
                    this._channels = new ChannelCollection();
                    this._channels.AddRange(CreateChannels());
                }
                return _channels;
            }
        }
        /// <summary>
        /// Gets or sets the Date / Time to begin sending
        /// </summary>
        public DateTime DateSending
        {
            get
            {
                // An unset date reads as the current time at each access, so two reads can differ.
                if (!_dateSending.HasValue)
                    return (DateTime.Now);
                else
                    return (_dateSending.Value);
            }
            set
            {
                _dateSending = value;
            }
        }

        /// <summary>
        /// Gets or sets the login for authentication on the web service
        /// </summary>
        public string Login
        {
            get
            {
                return _login;
            }
            set
            {
                // Assigning the same value keeps the validation. Any change clears it, so the next
                // operation checks the account again. The password setter follows the same rule.
                if (string.Equals(_login, value, StringComparison.Ordinal))
                    return;
                _login = value;
                _accountValided = false;
            }
        }

        /// <summary>
        /// Gets or sets the number of sending on each recipient (redundel)
        /// </summary>
        public int NbSendingByRecipient
        {
            get
            {
                return _nbSendingByRecipient;
            }
            set
            {
                // No range check is made on the value.
                _nbSendingByRecipient = value;
            }
        }
        /// <summary>
        /// Gets or sets the password for authentication on the web service
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal))
                    return;
                _password = value;
                _accountValided = false;
            }
        }

        /// <summary>
        /// Gets the recipients collection
        /// </summary>
        public RecipientCollection<TRecipient> Recipients
        {
            get
            {
                return _recipients;
            }
        }

        /// <summary>
        /// Cancel the launching of a given sending operation
        /// </summary>
        /// <param name="idSend">The ID of the sending operation to cancel</param>
        public abstract void Cancel(TKey idSend);
        /// <summary>
        /// Configure all sending of a given sending operation
        /// </summary>
        /// <param name="idSend">The ID of the sending operation to configure</param>
        /// <remarks>
        /// WARNING ! the informations changed before prepare-sending will be lost !
        /// </remarks>
        protected abstract void ConfigureSend(TKey idSend);
        /// <summary>
        /// Initialises the Channels property with the channels available for sending
        /// </summary>
        protected abstract Channel[] CreateChannels();
        /// <summary>
        /// The internal implementation of the GetResult() method
        /// </summary>
        protected abstract XmlDocument GetResultInternal(TKey idSend);
        /// <summary>
        /// The internal implementation of the GetState() method
        /// </summary>
        protected abstract SendingState GetStateInternal(TKey idSend);
        /// <summary>
        /// The internal implementation of the PreparSend() method
        /// </summary>
        /// <returns>The ID of the prepared sending operation</returns>
        protected abstract TKey PrepareSendInternal();
        /// <summary>
        /// The internal implementation of the Send() method
        /// </summary>
        /// <param name="idSend">The ID of the sending operation to launch</param>
        protected abstract void SendInternal(TKey idSend);
        /// <summary>
        /// The internal implementation of the TryAccount() method
        /// </summary>
        protected abstract bool TryAccountInternal();
        /// <summary>
        /// Gets the state and the result of a given sending operation
        /// </summary>
        /// <param name="idSend">The ID of the sending operation</param>
        public XmlDocument GetResult(TKey idSend)
        {
            // The password is always shown as "****" in the message. Only the login appears in
            // clear.
            if (!_accountValided)
                if (!TryAccount())
                    throw new MultiSenderException("Account \"{0}:{1}\" is invalid !", new object[] { Login, "****" });
            return GetResultInternal(idSend);
        }
        /// <summary>
        /// Gets the state of a given sending operation
        /// </summary>
        /// <param name="idSend">The ID of the sending operation to read</param>
        public SendingState GetState(TKey idSend)
        {
            if (!_accountValided)
                if (!TryAccount())
                    throw new MultiSenderException("Account \"{0}:{1}\" is invalid !", new object[] { Login, "****" });
            return GetStateInternal(idSend);
        }
        /// <summary>
        /// Creates a new sending. This method is non-blocking (asynchronous)
        /// </summary>
        /// <returns>The ID of the new sending operaion</returns>
        public TKey PrepareSend()
        {
            if (!_accountValided)
                if (!TryAccount())
                    throw new MultiSenderException("Account \"{0}:{1}\" is invalid !", new object[] { Login, "****" });
            // The send is first created, then configured. If configuration fails, the new send is
            // cancelled so it is not left half-prepared.
            TKey newIdSend = PrepareSendInternal();
            try
            {
                ConfigureSend(newIdSend);
                return newIdSend;
            }
            catch (Exception ex)
            {
                // The caller always gets a plain Exception whose inner exception is the
                // configuration failure. Its message is the configuration failure's own message,
                // or the Cancel error's message when Cancel also throws.
                try
                {
                    Cancel(newIdSend);
                    throw ex;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message, ex);
                }
            }
        }

        /// <summary>
        /// Creates and launches a new sending. This method is non-blocking (asynchronous)
        /// </summary>
        /// <returns>Returns the ID of the new sending operaion</returns>
        public TKey Send()
        {
            // Once this check succeeds, the checks repeated inside PrepareSend and Send(idSend)
            // are skipped.
            if (!_accountValided)
                if (!TryAccount())
                    throw new MultiSenderException("Account \"{0}:{1}\" is invalid !", new object[] { Login, "****" });
            TKey newIdSend = PrepareSend();
            Send(newIdSend);
            return newIdSend;
        }

        /// <summary>
        /// Launches a sending operation
        /// </summary>
        /// <param name="idSend">The ID of the sending operation to launch</param>
        public void Send(TKey idSend)
        {
            if (!_accountValided)
                if (!TryAccount())
                    throw new MultiSenderException("Account \"{0}:{1}\" is invalid !", new object[] { Login, "****" });
            SendInternal(idSend);
        }

        /// <summary>
        /// Tries the connection to the web service and the validity of the given account.
        /// </summary>
        public bool TryAccount()
        {
            // The flag follows the latest attempt, so a failed try clears an earlier success.
            _accountValided = TryAccountInternal();

            return _accountValided;
        }
    }
}
