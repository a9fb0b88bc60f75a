using System;
using System.Collections.Generic;
using System.Collections;

namespace Lanlavik.Net.MultiSender.Channels
{

    /// <summary>
    /// Class used by a MultiSenderClient to store its channel.
    /// </summary>
    public sealed class ChannelCollection : CollectionBase
    {
        /// <summary>
        /// The list of channels sorted by priority.
        /// </summary>
        List<Channel> _sequencePriority = new List<Channel>();

        /// <summary>
        /// Gets the channel with its name.
        /// </summary>
        public Channel this[string channelName]
        {
            get
            {
                foreach (object o in this)
                {
                    Channel c = o as Channel;
                    // Linear search with an ordinal, case-sensitive name comparison. The first
                    // match wins, and an unknown name gives null.
                    if (string.Equals(c.Name, channelName, StringComparison.Ordinal))
                        return c;
                }
                return null;
            }
        }
        /// <summary>
        /// Gets the channel at the given index.
        /// </summary>
        public Channel this[int index]
        {
            get
            {
                return (List[index] as Channel);
            }
        }

        /// <summary>
        /// Add a channel.
        /// </summary>
        /// <param name="channel"></param>
        public void Add(Channel channel)
        {
            List.Add(channel);
        }
        /// <summary>
        /// Add an array of channels.
        /// </summary>
        /// <param name="channels"></param>
        public void AddRange(Channel[] channels)
        {
            foreach (Channel c in channels)
                Add(c);
        }
        /// <summary>
        /// Removes a channel.
        /// </summary>
        /// <param name="channel"></param>
        public void Remove(Channel channel)
        {
            List.Remove(channel);
        }

        /// <summary>
        ///Determines whether an element is in the collection.
        /// </summary>
        public bool Contains(Channel channel)
        {
            return List.Contains(channel);
        }
        /// <summary>
        /// Searches for the specified channel and returns the zero-based index of the first occurrence within the collection.
        /// </summary>
        public int IndexOf(Channel channel)
        {
            return List.IndexOf(channel);
        }
        /// <summary>
        /// Inserts a channel into the collection at the specified index.
        /// </summary>
        public void Insert(int index, Channel channel)
        {
            List.Insert(index, channel);
        }
        /// <summary>
        /// Copies the entire array to a compatible one-dimensional, starting at the specified position.
        /// </summary>
        public void CopyTo(Channel[] channels, int index)
        {
            List.CopyTo(channels, index);
        }

        /// <summary>
        /// Gives the priority (manual sending) of a channel with its index (0 is the higher).
        /// </summary>
        /// <value>Returns -1 if the channel has'nt priority yet</value>
        public int GetPriorityOfChannel(int channelIndex)
        {
            return GetPriorityOfChannel(this[channelIndex]);
        }
        /// <summary>
        /// Gives the priority (manual sending) of a channel with its name (0 is the higher).
        /// </summary>
        /// <value>Returns -1 if the channel has'nt priority yet</value>
        public int GetPriorityOfChannel(string channelName)
        {
            return GetPriorityOfChannel(this[channelName]);
        }
        /// <summary>
        /// Gives the priority (manual sending) of a channel (0 is the higher).
        /// </summary>
        /// <value>Returns -1 if the channel has'nt priority yet</value>
        public int GetPriorityOfChannel(Channel channel)
        {
            // Returns the position, so the first channel in the sequence gets 0. An
            // unknown or null channel gets -1.
            if (_sequencePriority.Contains(channel))
                return _sequencePriority.IndexOf(channel);
            else
                return -1;
        }

        /// <summary>
        /// Method override for collection event.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            // Clearing the channels also empties the priority sequence.
            _sequencePriority.Clear();
        }
        /// <summary>
        /// Handles the change of the sending state of a channel.
        /// </summary>
        private void OnChannelSendingChanged(object sender, EventArgs e)
        {
            Channel c = sender as Channel;
            // A channel is appended when its Sending turns on and removed when it turns off. The
            // default order is therefore the order in which channels were switched on.
            if (c.Sending)
                _sequencePriority.Add(c);
            else
                _sequencePriority.Remove(c);
        }
        /// <summary>
        /// Method override for collection event.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            // Every inserted channel is watched for Sending changes. Removing it through Remove
            // detaches the handler again.
            base.OnInsertComplete(index, value);
            (value as Channel).OnSendingChanged += OnChannelSendingChanged;
        }
        /// <summary>
        /// Method override for collection event.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            Channel c = value as Channel;
            c.OnSendingChanged -= OnChannelSendingChanged;
            // A removed channel also leaves the priority sequence.
            _sequencePriority.Remove(c);
        }

        /// <summary>
        /// Set the priority (manual sending) of a channel with its index (0 is the higher).
        /// </summary>
        public void SetPriorityOfChannel(int channelIndex, int priority)
        {
            SetPriorityOfChannel(this[channelIndex], priority);
        }
        /// <summary>
        /// Set the priority (manual sending) of a channel with its name (0 is the higher).
        /// </summary>
        public void SetPriorityOfChannel(string channelName, int priority)
        {
            SetPriorityOfChannel(this[channelName], priority);
        }
        /// <summary>
        /// Set the priority (manual sending) of a channel with its index (0 is the higher).
        /// </summary>
        public void SetPriorityOfChannel(Channel channel, int priority)
        {
            // A channel not yet in the collection is added before its priority is set.
            if (!List.Contains(channel))
                Add(channel);
            int newIndex = priority--;
            int currentIndex = _sequencePriority.IndexOf(channel);
            if (currentIndex == newIndex)
                return;
            else if (currentIndex > newIndex)
            {
                for (int i = currentIndex; i > Math.Max(0,newIndex); i--)
                    _sequencePriority[i] = _sequencePriority[i - 1];
                _sequencePriority[Math.Max(0, newIndex)] = channel;
            }
            else
            {
                for (int i = currentIndex; i < Math.Min(_sequencePriority.Count - 1,newIndex); i++)
                    _sequencePriority[i] = _sequencePriority[i + 1];
                _sequencePriority[Math.Min(_sequencePriority.Count - 1,newIndex)] = channel;
            }
        }
    }
}
