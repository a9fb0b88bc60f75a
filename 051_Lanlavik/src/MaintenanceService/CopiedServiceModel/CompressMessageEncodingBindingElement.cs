/*
 * Puts a compressing encoder into a WCF binding by wrapping another message encoding binding
 * element. CreateMessageEncoderFactory wraps the inner element's factory in a
 * CompressMessageEncoderFactory. The message version and reader quotas are delegated to the inner
 * element. When the channel stack is built, the element registers itself in the binding parameters
 * and leaves the actual building to the next element in the context.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Lanlavik.MaintenanceService.CopiedServiceModel
{
    /// <summary>
    /// Élément de liaison qui compresse les messages produits par un autre encodeur de messages
    /// (et décompresse ceux qu'il reçoit) avec l'algorithme <see cref="CompressionType"/>.
    /// </summary>
    public sealed class CompressMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        private readonly MessageEncodingBindingElement _innerBindingElement;
        private readonly CompressionType _compressionType;

        public CompressMessageEncodingBindingElement(MessageEncodingBindingElement innerBindingElement, CompressionType compressionType)
        {
            // The inner element is required because every member below delegates to it.
            if (innerBindingElement == null) throw new ArgumentNullException("innerBindingElement");
            _innerBindingElement = innerBindingElement;
            _compressionType = compressionType;
        }

        /// <summary>
        /// Encodeur enveloppé.
        /// </summary>
        public MessageEncodingBindingElement InnerMessageEncodingBindingElement
        {
            get { return _innerBindingElement; }
        }

        /// <summary>
        /// Algorithme de compression.
        /// </summary>
        public CompressionType CompressionType
        {
            get { return _compressionType; }
        }

        public override MessageVersion MessageVersion
        {
            get { return _innerBindingElement.MessageVersion; }
            // The version is stored only on the inner element, so setting it here changes the
            // encoder that the inner factory will create.
            set { _innerBindingElement.MessageVersion = value; }
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new CompressMessageEncoderFactory(_innerBindingElement.CreateMessageEncoderFactory(), _compressionType);
        }

        public override BindingElement Clone()
        {
            // The inner element is cloned as well, so setting MessageVersion on the copy leaves
            // the original's inner element unchanged.
            return new CompressMessageEncodingBindingElement((MessageEncodingBindingElement)_innerBindingElement.Clone(), _compressionType);
        }

        public override T GetProperty<T>(BindingContext context)
        {
            // Reader quotas come from the inner element, so limits configured there still apply to
            // decoded messages; any other property is left to the base class.
            if (typeof(T) == typeof(XmlDictionaryReaderQuotas))
            {
                return _innerBindingElement.GetProperty<T>(context);
            }
            return base.GetProperty<T>(context);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            // Registering this element lets the transport element further down the stack find it
            // as the message encoding element and use its compressing encoder; the two listener
            // methods below do the same.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            context.BindingParameters.Add(this);
            return context.CanBuildInnerChannelListener<TChannel>();
        }
    }
}
