// Stand-in for the outside Sage.Messaging assembly (the message board), which no registry serves.
// A board keeps running targets by name and hands each message to the targets registered under
// the message's id. The XML it reads and writes:
//   message type descriptor  <MessageTypeDescriptor MessageId="id" />
//   success response         <Success /> or, written by a target that returns values,
//                            <Success Id="id"><ReturnParam Name="name">text</ReturnParam></Success>
//   error response           <Error Id="id" Message="the exception's message" />
//   SendMessage's answer     <Responses> each target's response </Responses>
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Sage.Messaging
{
    public interface IMessageTargetWithReturn
    {
        string ReceiveMessage(string xmlTypeDescriptor, object argument);
    }

    public interface IMessageTypeDescriptorReader
    {
        string MessageId { get; }
    }

    public interface IMessageBoard
    {
        TargetCache TargetCache { get; }
        string SendMessage(string xmlTypeDescriptor, object argument);
    }

    public class MessageTypeDescriptor
    {
        private readonly string _messageId;

        public MessageTypeDescriptor(string messageId)
        {
            _messageId = messageId;
        }

        public string Xml
        {
            get { return new XElement("MessageTypeDescriptor", new XAttribute("MessageId", _messageId)).ToString(); }
        }
    }

    public class MessageTypeDescriptorReader : IMessageTypeDescriptorReader
    {
        private readonly string _messageId;

        public MessageTypeDescriptorReader(string xml)
        {
            _messageId = (string)XElement.Parse(xml).Attribute("MessageId");
        }

        public string MessageId
        {
            get { return _messageId; }
        }
    }

    public class TargetCache
    {
        private readonly Dictionary<string, List<object>> _targets = new Dictionary<string, List<object>>();

        public void AddRunningTarget(string name, object target)
        {
            List<object> targets;
            if (!_targets.TryGetValue(name, out targets))
            {
                targets = new List<object>();
                _targets.Add(name, targets);
            }
            targets.Add(target);
        }

        public void RemoveRunningTarget(string name, object target)
        {
            List<object> targets;
            if (_targets.TryGetValue(name, out targets) && targets.Remove(target) && targets.Count == 0)
            {
                _targets.Remove(name);
            }
        }

        internal object[] RunningTargets(string name)
        {
            List<object> targets;
            return _targets.TryGetValue(name, out targets) ? targets.ToArray() : new object[0];
        }
    }

    public static class MessageBoardFactory
    {
        public static IMessageBoard Make()
        {
            return new MessageBoard();
        }

        private class MessageBoard : IMessageBoard
        {
            private readonly TargetCache _targetCache = new TargetCache();

            public TargetCache TargetCache
            {
                get { return _targetCache; }
            }

            public string SendMessage(string xmlTypeDescriptor, object argument)
            {
                string messageId = new MessageTypeDescriptorReader(xmlTypeDescriptor).MessageId;
                XElement responses = new XElement("Responses");
                foreach (object target in _targetCache.RunningTargets(messageId))
                {
                    IMessageTargetWithReturn receiver = target as IMessageTargetWithReturn;
                    if (receiver != null)
                    {
                        responses.Add(XElement.Parse(receiver.ReceiveMessage(xmlTypeDescriptor, argument)));
                    }
                }
                return responses.ToString();
            }
        }
    }

    public class SuccessResponse
    {
        public string Xml
        {
            get { return new XElement("Success").ToString(); }
        }
    }

    public class ErrorResponse
    {
        private readonly string _messageId;
        private readonly Exception _error;

        public ErrorResponse(string messageId, Exception error)
        {
            _messageId = messageId;
            _error = error;
        }

        public string Xml
        {
            get { return new XElement("Error", new XAttribute("Id", _messageId), new XAttribute("Message", _error.Message)).ToString(); }
        }
    }

    public class MessageResponseCollection
    {
        private readonly SuccessCollection _successes = new SuccessCollection();

        public MessageResponseCollection(string xml)
        {
            foreach (XElement success in XElement.Parse(xml).DescendantsAndSelf("Success"))
            {
                _successes.Add(new Success(success));
            }
        }

        public int SuccessCount
        {
            get { return _successes.Count; }
        }

        public SuccessCollection Successes
        {
            get { return _successes; }
        }
    }

    public class SuccessCollection : List<Success>
    {
        public Success Find(string id)
        {
            return Find(success => success.Id == id);
        }
    }

    public class Success
    {
        private readonly string _id;
        private readonly ReturnParamCollection _returnParams = new ReturnParamCollection();

        internal Success(XElement element)
        {
            _id = (string)element.Attribute("Id");
            foreach (XElement returnParam in element.Elements("ReturnParam"))
            {
                _returnParams.Add(new ReturnParam((string)returnParam.Attribute("Name"), returnParam.Value));
            }
        }

        internal string Id
        {
            get { return _id; }
        }

        public ReturnParamCollection ReturnParams
        {
            get { return _returnParams; }
        }
    }

    public class ReturnParamCollection : List<ReturnParam>
    {
        public ReturnParam Find(string name)
        {
            return Find(returnParam => returnParam.Name == name);
        }
    }

    public class ReturnParam
    {
        private readonly string _name;
        private readonly string _value;

        internal ReturnParam(string name, string value)
        {
            _name = name;
            _value = value;
        }

        internal string Name
        {
            get { return _name; }
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
