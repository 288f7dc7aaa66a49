using System;
using System.Collections;
using System.Diagnostics.Tracing;
using Sage.AOF.ValreVioEventSourceWorkingSetExtensions;

namespace Sage.AOF
{
    /// <summary>
    /// The CRE event source for logging working set caching and cache scope information.
    /// </summary>
    public class ValreVioEventSource : EventSource
    {
        /// <summary>
        /// Lazily created singleton instance of the event source.
        /// </summary>
        private static readonly Lazy<ValreVioEventSource> log = new Lazy<ValreVioEventSource>( () => new ValreVioEventSource() );

        /// <summary>
        /// Private constructor of the event source due to the singleton pattern.
        /// </summary>
        /// <seealso cref="Lazy{T}"/>
        private ValreVioEventSource()
        {
        }

        /// <summary>
        /// Defines the text logged in place of null values.
        /// </summary>
        private const string nullValue = "(null)";

        /// <summary>
        /// Gets the singleton default instance.
        /// </summary>
        public static ValreVioEventSource Log
        {
            // Lazy<T> built with only a factory uses thread-safe execution-and-publication mode,
            // so concurrent first calls still create one instance. EventSource registers itself
            // with ETW when constructed, so a second instance would produce a duplicate provider.
            get
            {
                // The first read builds the event source. Until then no provider exists and
                // listeners see nothing from this type.
                return log.Value;
            }
        }

        /// <summary>
        /// Sets the event identifiers for the various events.
        /// </summary>
        /// <remarks>
        /// All references will be inlined in the compiled version.
        /// </remarks>
        private static class EventId
        {
            /// <summary>
            /// Defines the working set base event identifier for the type.
            /// </summary>
            private const int WorkingSetBase = 1000;

            /// <summary>
            /// Defines the event identifier of the static constructor enter event.
            /// </summary>
            public const int StaticConstructor_Enter = WorkingSetBase + 0;

            /// <summary>
            /// Defines the event identifier of the static constructor exit event.
            /// </summary>
            public const int StaticConstructor_Exit = WorkingSetBase + 1;

            /// <summary>
            /// Defines the event identifier of the constructor enter event.
            /// </summary>
            public const int Constructor_Enter = WorkingSetBase + 2;

            /// <summary>
            /// Defines the event identifier of the constructor exit event.
            /// </summary>
            public const int Constructor_Exit = WorkingSetBase + 3;

            /// <summary>
            /// Defines the event identifier of the dispose enter event.
            /// </summary>
            public const int Dispose_Enter = WorkingSetBase + 4;

            /// <summary>
            /// Defines the event identifier of the dispose exit event.
            /// </summary>
            public const int Dispose_Exit = WorkingSetBase + 5;

            /// <summary>
            /// Defines the event identifier of the dispose exception event.
            /// </summary>
            public const int Dispose_Exception = WorkingSetBase + 6;

            /// <summary>
            /// Defines the event identifier of the dispose info event.
            /// </summary>
            public const int Dispose_Info = WorkingSetBase + 7;

            /// <summary>
            /// Defines the working set contains base event identifier for the type.
            /// </summary>
            private const int WorkingSetContainsBase = WorkingSetBase + 10;

            /// <summary>
            /// Defines the event identifier of the contains enter event.
            /// </summary>
            public const int Contains_Enter = WorkingSetContainsBase + 0;

            /// <summary>
            /// Defines the event identifier of the contains exit event.
            /// </summary>
            public const int Contains_Exit = WorkingSetContainsBase + 1;

            /// <summary>
            /// Defines the event identifier of the contains exception event.
            /// </summary>
            public const int Contains_Exception = WorkingSetContainsBase + 2;

            /// <summary>
            /// Defines the event identifier of the contains info event.
            /// </summary>
            public const int Contains_Info = WorkingSetContainsBase + 3;

            /// <summary>
            /// Defines the event identifier of the contains in scope enter event.
            /// </summary>
            public const int ContainsInScope_Enter = WorkingSetContainsBase + 4;

            /// <summary>
            /// Defines the event identifier of the contains in scope exit event.
            /// </summary>
            public const int ContainsInScope_Exit = WorkingSetContainsBase + 5;

            /// <summary>
            /// Defines the event identifier of the contains in scope exception event.
            /// </summary>
            public const int ContainsInScope_Exception = WorkingSetContainsBase + 6;

            /// <summary>
            /// Defines the event identifier of the contains in scope info event.
            /// </summary>
            public const int ContainsInScope_Info = WorkingSetContainsBase + 7;

            /// <summary>
            /// Defines the working set add value base event identifier for the type.
            /// </summary>
            private const int WorkingSetAddValueBase = WorkingSetBase + 20;

            /// <summary>
            /// Defines the event identifier of the add value enter event.
            /// </summary>
            public const int AddValue_Enter = WorkingSetAddValueBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the add value exit event.
            /// </summary>
            public const int AddValue_Exit = WorkingSetAddValueBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the add value exception event.
            /// </summary>
            public const int AddValue_Exception = WorkingSetAddValueBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the add value info event.
            /// </summary>
            public const int AddValue_Info = WorkingSetAddValueBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the add value in scope enter event.
            /// </summary>
            public const int AddValueInScope_Enter = WorkingSetAddValueBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the add value in scope exit event.
            /// </summary>
            public const int AddValueInScope_Exit = WorkingSetAddValueBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the add value in scope exception event.
            /// </summary>
            public const int AddValueInScope_Exception = WorkingSetAddValueBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the add value in scope info event.
            /// </summary>
            public const int AddValueInScope_Info= WorkingSetAddValueBase + 0x07;

            /// <summary>
            /// Defines the working set update value base event identifier for the type.
            /// </summary>
            private const int WorkingSetUpdateValueBase = WorkingSetBase + 30;

            /// <summary>
            /// Defines the event identifier of the update value enter event.
            /// </summary>
            public const int UpdateValue_Enter = WorkingSetUpdateValueBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the update value exit event.
            /// </summary>
            public const int UpdateValue_Exit = WorkingSetUpdateValueBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the update value exception event.
            /// </summary>
            public const int UpdateValue_Exception = WorkingSetUpdateValueBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the update value info event.
            /// </summary>
            public const int UpdateValue_Info = WorkingSetUpdateValueBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the update value in scope enter event.
            /// </summary>
            public const int UpdateValueInScope_Enter = WorkingSetUpdateValueBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the update value in scope exit event.
            /// </summary>
            public const int UpdateValueInScope_Exit = WorkingSetUpdateValueBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the update value in scope exception event.
            /// </summary>
            public const int UpdateValueInScope_Exception = WorkingSetUpdateValueBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the update value in scope info event.
            /// </summary>
            public const int UpdateValueInScope_Info = WorkingSetUpdateValueBase + 0x07;

            /// <summary>
            /// Defines the event identifier of the internal update value enter event.
            /// </summary>
            public const int InternalUpdateValue_Enter = WorkingSetUpdateValueBase + 0x08;

            /// <summary>
            /// Defines the event identifier of the internal update value exit event.
            /// </summary>
            public const int InternalUpdateValue_Exit = WorkingSetUpdateValueBase + 0x09;

            /// <summary>
            /// Defines the event identifier of the internal update value exception event.
            /// </summary>
            public const int InternalUpdateValue_Exception = WorkingSetUpdateValueBase + 0xA;

            /// <summary>
            /// Defines the event identifier of the internal update value info event.
            /// </summary>
            public const int InternalUpdateValue_Info = WorkingSetUpdateValueBase + 0xb;

            /// <summary>
            /// Defines the working set set value base event identifier for the type.
            /// </summary>
            private const int WorkingSetSetValueBase = WorkingSetBase + 50;

            /// <summary>
            /// Defines the event identifier of the set value enter event.
            /// </summary>
            public const int SetValue_Enter = WorkingSetSetValueBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the set value exit event.
            /// </summary>
            public const int SetValue_Exit = WorkingSetSetValueBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the set value exception event.
            /// </summary>
            public const int SetValue_Exception = WorkingSetSetValueBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the set value info event.
            /// </summary>
            public const int SetValue_Info = WorkingSetSetValueBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the set value in scope enter event.
            /// </summary>
            public const int SetValueInScope_Enter = WorkingSetSetValueBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the set value in scope exit event.
            /// </summary>
            public const int SetValueInScope_Exit = WorkingSetSetValueBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the set value in scope exception event.
            /// </summary>
            public const int SetValueInScope_Exception = WorkingSetSetValueBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the set value in scope info event.
            /// </summary>
            public const int SetValueInScope_Info = WorkingSetSetValueBase + 0x07;

            /// <summary>
            /// Defines the working set remove value base event identifier for the type.
            /// </summary>
            private const int WorkingSetRemoveValueBase = WorkingSetBase + 60;

            /// <summary>
            /// Defines the event identifier of the remove value enter event.
            /// </summary>
            public const int RemoveValue_Enter = WorkingSetRemoveValueBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the remove value exit event.
            /// </summary>
            public const int RemoveValue_Exit = WorkingSetRemoveValueBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the remove value exception event.
            /// </summary>
            public const int RemoveValue_Exception= WorkingSetRemoveValueBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the remove value info event.
            /// </summary>
            public const int RemoveValue_Info= WorkingSetRemoveValueBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the remove value in scope enter event.
            /// </summary>
            public const int RemoveValueInScope_Enter = WorkingSetRemoveValueBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the remove value in scope exit event.
            /// </summary>
            public const int RemoveValueInScope_Exit = WorkingSetRemoveValueBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the remove value in scope exception event.
            /// </summary>
            public const int RemoveValueInScope_Exception = WorkingSetRemoveValueBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the remove value in scope info event.
            /// </summary>
            public const int RemoveValueInScope_Info = WorkingSetRemoveValueBase + 0x07;

            /// <summary>
            /// Defines the event identifier of the internal remove value enter event.
            /// </summary>
            public const int InternalRemoveValue_Enter = WorkingSetRemoveValueBase + 0x08;

            /// <summary>
            /// Defines the event identifier of the internal remove value exit event.
            /// </summary>
            public const int InternalRemoveValue_Exit = WorkingSetRemoveValueBase + 0x09;

            /// <summary>
            /// Defines the event identifier of the internal remove value exception event.
            /// </summary>
            public const int InternalRemoveValue_Exception = WorkingSetRemoveValueBase + 0xA;

            /// <summary>
            /// Defines the event identifier of the internal remove value info event.
            /// </summary>
            public const int InternalRemoveValue_Info = WorkingSetRemoveValueBase + 0xB;

            /// <summary>
            /// Defines the working set get value base event identifier for the type.
            /// </summary>
            private const int WorkingSetGetValueBase = WorkingSetBase + 80;

            /// <summary>
            /// Defines the event identifier of the get value enter event.
            /// </summary>
            public const int GetValue_Enter = WorkingSetGetValueBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the get value exit event.
            /// </summary>
            public const int GetValue_Exit = WorkingSetGetValueBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the get value exception event.
            /// </summary>
            public const int GetValue_Exception = WorkingSetGetValueBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the get value info event.
            /// </summary>
            public const int GetValue_Info = WorkingSetGetValueBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the get value in scope enter event.
            /// </summary>
            public const int GetValueInScope_Enter = WorkingSetGetValueBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the get value in scope exit event.
            /// </summary>
            public const int GetValueInScope_Exit = WorkingSetGetValueBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the get value in scope exception event.
            /// </summary>
            public const int GetValueInScope_Exception = WorkingSetGetValueBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the get value in scope info event.
            /// </summary>
            public const int GetValueInScope_Info = WorkingSetGetValueBase + 0x07;

            /// <summary>
            /// Defines the event identifier of the internal get value enter event.
            /// </summary>
            public const int InternalGetValue_Enter = WorkingSetGetValueBase + 0x08;

            /// <summary>
            /// Defines the event identifier of the internal get value exit event.
            /// </summary>
            public const int InternalGetValue_Exit = WorkingSetGetValueBase + 0x09;

            /// <summary>
            /// Defines the event identifier of the internal get value exception event.
            /// </summary>
            public const int InternalGetValue_Exception = WorkingSetGetValueBase + 0xa;

            /// <summary>
            /// Defines the event identifier of the internal get value info event.
            /// </summary>
            public const int InternalGetValue_Info = WorkingSetGetValueBase + 0xb;

            /// <summary>
            /// Defines the working set internal base event identifier for the type.
            /// </summary>
            private const int WorkingSetInternalBase = WorkingSetBase + 100;

            /// <summary>
            /// Defines the event identifier of the get list enter event.
            /// </summary>
            public const int GetList_Enter = WorkingSetInternalBase + 0;

            /// <summary>
            /// Defines the event identifier of the get list exit event.
            /// </summary>
            public const int GetList_Exit = WorkingSetInternalBase + 1;

            /// <summary>
            /// Defines the event identifier of the get list exception event.
            /// </summary>
            public const int GetList_Exception = WorkingSetInternalBase + 2;

            /// <summary>
            /// Defines the event identifier of the get list info event.
            /// </summary>
            public const int GetList_Info = WorkingSetInternalBase + 3;

            /// <summary>
            /// Defines the event identifier of the get list with key enter event.
            /// </summary>
            public const int GetListWithKey_Enter = WorkingSetInternalBase + 4;

            /// <summary>
            /// Defines the event identifier of the get list with key exit event.
            /// </summary>
            public const int GetListWithKey_Exit = WorkingSetInternalBase + 5;

            /// <summary>
            /// Defines the event identifier of the get list with key exception event.
            /// </summary>
            public const int GetListWithKey_Exception = WorkingSetInternalBase + 6;

            /// <summary>
            /// Defines the event identifier of the get list with key info event.
            /// </summary>
            public const int GetListWithKey_Info = WorkingSetInternalBase + 7;

            /// <summary>
            /// Defines the working set value collections base event identifier for the type.
            /// </summary>
            private const int WorkingSetValueCollectionsBase = WorkingSetBase + 110;

            /// <summary>
            /// Defines the event identifier of the export values enter event.
            /// </summary>
            public const int ExportValues_Enter = WorkingSetValueCollectionsBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the export values exit event.
            /// </summary>
            public const int ExportValues_Exit = WorkingSetValueCollectionsBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the export values exception event.
            /// </summary>
            public const int ExportValues_Exception = WorkingSetValueCollectionsBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the export values info event.
            /// </summary>
            public const int ExportValues_Info = WorkingSetValueCollectionsBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the import values enter event.
            /// </summary>
            public const int ImportValues_Enter = WorkingSetValueCollectionsBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the import values exit event.
            /// </summary>
            public const int ImportValues_Exit = WorkingSetValueCollectionsBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the import values exception event.
            /// </summary>
            public const int ImportValues_Exception = WorkingSetValueCollectionsBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the import values info event.
            /// </summary>
            public const int ImportValues_Info = WorkingSetValueCollectionsBase + 0x07;

            /// <summary>
            /// Defines the working set clear base event identifier for the type.
            /// </summary>
            private const int WorkingSetClearBase = WorkingSetBase + 120;

            /// <summary>
            /// Defines the event identifier of the clear enter event.
            /// </summary>
            public const int Clear_Enter = WorkingSetClearBase + 0x00;

            /// <summary>
            /// Defines the event identifier of the clear exit event.
            /// </summary>
            public const int Clear_Exit = WorkingSetClearBase + 0x01;

            /// <summary>
            /// Defines the event identifier of the clear exception event.
            /// </summary>
            public const int Clear_Exception = WorkingSetClearBase + 0x02;

            /// <summary>
            /// Defines the event identifier of the clear info event.
            /// </summary>
            public const int Clear_Info = WorkingSetClearBase + 0x03;

            /// <summary>
            /// Defines the event identifier of the clear all enter event.
            /// </summary>
            public const int ClearAll_Enter = WorkingSetClearBase + 0x04;

            /// <summary>
            /// Defines the event identifier of the clear all exit event.
            /// </summary>
            public const int ClearAll_Exit = WorkingSetClearBase + 0x05;

            /// <summary>
            /// Defines the event identifier of the clear all exception event.
            /// </summary>
            public const int ClearAll_Exception = WorkingSetClearBase + 0x06;

            /// <summary>
            /// Defines the event identifier of the clear all info event.
            /// </summary>
            public const int ClearAll_Info = WorkingSetClearBase + 0x07;
        }

        /// <summary>
        /// Sets the event keywords.
        /// </summary>
        /// <remarks>
        /// These might be used for event filtering and categorization in the logger.
        /// </remarks>
        public static class Keywords
        {
            /// <summary>
            /// Defines the keyword for application logging events.
            /// </summary>
            public const System.Diagnostics.Tracing.EventKeywords Diagnostic = (System.Diagnostics.Tracing.EventKeywords) 0x1;

            /// <summary>
            /// Defines the keyword for application performance events.
            /// </summary>
            public const System.Diagnostics.Tracing.EventKeywords Performance = (System.Diagnostics.Tracing.EventKeywords) 0x2;
        }

        /// <summary>
        /// Sets the event tasks.
        /// </summary>
        public static class Tasks
        {
            /// <summary>
            /// Defines the event task for additional informational messages.
            /// </summary>
            public const System.Diagnostics.Tracing.EventTask AdditionalInfoTask = (System.Diagnostics.Tracing.EventTask) 0x1;
        }

        #region Infrastructure
        /// <summary>
        /// [NonEvent] keeps this overload out of the generated manifest. EventSource can only
        /// describe events whose parameters are primitive, string or enum types, and AppDomain is
        /// none of those. This wrapper turns the domain into text and forwards it to the event
        /// method of the same name.
        /// </summary>
        [NonEvent]
        internal void StaticConstructor_Enter(AppDomain appDomain)
        {
            // The first format argument is the fixed text "WorkingSet", so the static constructor
            // messages read "WorkingSet static constructor in {1} enter.".
            this.StaticConstructor_Enter("WorkingSet", appDomain.LogString());
        }

        /// <summary>
        /// This is the exit counterpart of the wrapper above. It sends the same two strings so that
        /// the enter and exit events can be paired by their arguments.
        /// </summary>
        [NonEvent]
        internal void StaticConstructor_Exit(AppDomain appDomain)
        {
            this.StaticConstructor_Exit("WorkingSet", appDomain.LogString());
        }

        /// <summary>
        /// The event ID given in the attribute must match the ID passed to WriteEvent in the body,
        /// or EventSource reports a mismatch and the event is dropped. The Message placeholders {0}
        /// and {1} refer to the parameters by position.
        /// </summary>
        [Event(EventId.StaticConstructor_Enter, Level = EventLevel.Informational, Message = Messages.StaticConstructor.Enter, Keywords = Keywords.Diagnostic)]
        internal void StaticConstructor_Enter(string workingSet, string appDomain)
        {
            // The argument order must follow the parameter order of this method, because the
            // manifest names each payload field after the method parameter at that position.
            this.WriteEvent(EventId.StaticConstructor_Enter, workingSet, appDomain);
        }

        /// <summary>
        /// Uses ID 1001 (WorkingSetBase 1000 + 1). It stays paired with the enter event at 1000.
        /// </summary>
        [Event(EventId.StaticConstructor_Exit, Level = EventLevel.Informational, Message = Messages.StaticConstructor.Exit, Keywords = Keywords.Diagnostic)]
        internal void StaticConstructor_Exit(string workingSet, string appDomain)
        {
            // The arguments are forwarded in declaration order so that the {0}/{1} placeholders in
            // Messages.StaticConstructor.Exit line up.
            this.WriteEvent(EventId.StaticConstructor_Exit, workingSet, appDomain);
        }

        /// <summary>
        /// This wrapper is excluded from the manifest because IWorkingSet cannot be serialized into
        /// an ETW payload. Only its LogString text is sent. The workingSet argument must not be
        /// null, because LogString is called on it directly with no null fallback.
        /// </summary>
        [NonEvent]
        internal void Constructor_Enter(IWorkingSet workingSet)
        {
            // The overload taking a string is chosen because LogString returns text. Overload
            // resolution keeps wrappers and events apart while they share one name.
            this.Constructor_Enter(workingSet.LogString());
        }

        /// <summary>
        /// Unlike key and value, workingSet gets no "(null)" substitution anywhere in these
        /// wrappers. Every caller is expected to pass the live instance.
        /// </summary>
        [NonEvent]
        internal void Constructor_Exit(IWorkingSet workingSet)
        {
            this.Constructor_Exit(workingSet.LogString());
        }

        /// <summary>
        /// Constructor events take one string, so the message uses only {0}. For example, "{0}
        /// constructor enter." becomes "&lt;text&gt; constructor enter.".
        /// </summary>
        [Event(EventId.Constructor_Enter, Level = EventLevel.Informational, Message = Messages.Constructor.Enter, Keywords = Keywords.Diagnostic)]
        internal void Constructor_Enter(string workingSet)
        {
            this.WriteEvent(EventId.Constructor_Enter, workingSet);
        }

        /// <summary>
        /// ID 1003. The constructor pair occupies 1002–1003, right after the static constructor
        /// pair at 1000–1001.
        /// </summary>
        [Event(EventId.Constructor_Exit, Level = EventLevel.Informational, Message = Messages.Constructor.Exit, Keywords = Keywords.Diagnostic)]
        internal void Constructor_Exit(string workingSet)
        {
            this.WriteEvent(EventId.Constructor_Exit, workingSet);
        }

        /// <summary>
        /// The Dispose group covers IDs 1004–1007, in the fixed enter/exit/exception/info order.
        /// That order is repeated by every later group.
        /// </summary>
        [NonEvent]
        internal void Dispose_Enter(IWorkingSet workingSet)
        {
            this.Dispose_Enter(workingSet.LogString());
        }

        [NonEvent]
        internal void Dispose_Exit(IWorkingSet workingSet)
        {
            this.Dispose_Exit(workingSet.LogString());
        }

        /// <summary>
        /// The exception is converted to text before it reaches the event. The payload carries a
        /// string, not an Exception, which EventSource cannot serialize. exception must be
        /// non-null.
        /// </summary>
        [NonEvent]
        internal void Dispose_Exception(IWorkingSet workingSet, Exception exception)
        {
            this.Dispose_Exception(workingSet.LogString(), exception.LogString());
        }

        /// <summary>
        /// message may be null. It becomes the "(null)" placeholder so that the payload field is
        /// never missing, because EventSource writes a null string argument as an empty string.
        /// </summary>
        [NonEvent]
        internal void Dispose_Info(IWorkingSet workingSet, string message)
        {
            this.Dispose_Info(
                workingSet.LogString(),
                message ?? ValreVioEventSource.nullValue);
        }

        [Event(EventId.Dispose_Enter, Level = EventLevel.Informational, Message = Messages.Dispose.Enter, Keywords = Keywords.Diagnostic)]
        internal void Dispose_Enter(string workingSet)
        {
            this.WriteEvent(EventId.Dispose_Enter, workingSet);
        }

        [Event(EventId.Dispose_Exit, Level = EventLevel.Informational, Message = Messages.Dispose.Exit, Keywords = Keywords.Diagnostic)]
        internal void Dispose_Exit(string workingSet)
        {
            this.WriteEvent(EventId.Dispose_Exit, workingSet);
        }

        /// <summary>
        /// Exception events are logged at Informational level, the same as enter and exit.
        /// Filtering by level cannot separate failures from normal tracing here; only the event ID
        /// can.
        /// </summary>
        [Event(EventId.Dispose_Exception, Level = EventLevel.Informational, Message = Messages.Dispose.Exception, Keywords = Keywords.Diagnostic)]
        internal void Dispose_Exception(string workingSet, string exception)
        {
            this.WriteEvent(EventId.Dispose_Exception, workingSet, exception);
        }

        /// <summary>
        /// The Dispose.Info format is "{0}.Dispose() information: {1}.", so {1} here is the message
        /// argument.
        /// </summary>
        [Event(EventId.Dispose_Info, Level = EventLevel.Informational, Message = Messages.Dispose.Info, Keywords = Keywords.Diagnostic)]
        internal void Dispose_Info(string workingSet, string message)
        {
            this.WriteEvent(EventId.Dispose_Info, workingSet, message);
        }


        /// <summary>
        /// Contains uses the block at WorkingSetContainsBase 1010. Contains_Enter is 1010 and
        /// ContainsInScope_Info is 1017, which leaves 1018–1019 unused before AddValue starts at
        /// 1020.
        /// </summary>
        [NonEvent]
        internal void Contains_Enter(IWorkingSet workingSet, string key)
        {
            // A null key becomes "(null)" so that the entry event is still written and can be told
            // apart from an empty-string key.
            this.Contains_Enter(workingSet.LogString(), key ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The bool return value is passed through unconverted. It is a primitive, so it can be
        /// written as a typed payload field rather than as text.
        /// </summary>
        [NonEvent]
        internal void Contains_Exit(IWorkingSet workingSet, string key, bool returnValue)
        {
            // The same null-key rule is applied on exit as on entry, so an enter/exit pair for one
            // call shows identical key text.
            this.Contains_Exit(workingSet.LogString(), key ?? ValreVioEventSource.nullValue, returnValue);
        }

        [NonEvent]
        internal void Contains_Exception(IWorkingSet workingSet, string key, Exception exception)
        {
            this.Contains_Exception(workingSet.LogString(), key ?? ValreVioEventSource.nullValue, exception.LogString());
        }

        /// <summary>
        /// message is passed unchanged when it is non-null and becomes "(null)" otherwise.
        /// </summary>
        [NonEvent]
        internal void Contains_Info(IWorkingSet workingSet, string key, string message)
        {
            this.Contains_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1010. The message "{0}.Contains( {1} ) enter." formats as, for example,
        /// "&lt;ws&gt;.Contains( k1 ) enter." for workingSet "&lt;ws&gt;" and key "k1".
        /// </summary>
        [Event(EventId.Contains_Enter, Level = EventLevel.Informational, Message = Messages.Contains.Enter, Keywords = Keywords.Diagnostic)]
        internal void Contains_Enter(string workingSet, string key)
        {
            this.WriteEvent(EventId.Contains_Enter, workingSet, key);
        }

        /// <summary>
        /// The bool lands in {2}. The Exit text is "{0}.Contains( {1} ) exit, return value {2}.",
        /// so a hit reads "... exit, return value True.".
        /// </summary>
        [Event(EventId.Contains_Exit, Level = EventLevel.Informational, Message = Messages.Contains.Exit, Keywords = Keywords.Diagnostic)]
        internal void Contains_Exit(string workingSet, string key, bool returnValue)
        {
            // With three mixed-type arguments (string, string, bool) there is no specialized
            // WriteEvent overload. The params object[] form is used, which boxes the bool.
            this.WriteEvent(EventId.Contains_Exit, workingSet, key, returnValue);
        }

        /// <summary>
        /// The exception text is argument index 2 and fills the {2} suffix of
        /// Messages.Contains.Exception.
        /// </summary>
        [Event(EventId.Contains_Exception, Level = EventLevel.Informational,Message = Messages.Contains.Exception, Keywords = Keywords.Diagnostic)]
        internal void Contains_Exception(string workingSet, string key, string exception)
        {
            this.WriteEvent(EventId.Contains_Exception,workingSet, key, exception);
        }

        /// <summary>
        /// The info message fills {2}, after workingSet {0} and key {1}.
        /// </summary>
        [Event(EventId.Contains_Info, Level = EventLevel.Informational,Message = Messages.Contains.Info, Keywords = Keywords.Diagnostic)]
        internal void Contains_Info(string workingSet, string key, string message)
        {
            this.WriteEvent(EventId.Contains_Info,workingSet, key, message);
        }


        /// <summary>
        /// WorkingSetScope is forwarded as the enum itself, not as text. EventSource accepts enum
        /// parameters and records them in the manifest by their underlying integer type.
        /// </summary>
        [NonEvent]
        internal void ContainsInScope_Enter(IWorkingSet workingSet, string key, WorkingSetScope scope)
        {
            // Only key gets the null substitution here. scope is a value type and cannot be null.
            this.ContainsInScope_Enter(workingSet.LogString(), key ?? ValreVioEventSource.nullValue, scope);
        }

        /// <summary>
        /// Parameter order is workingSet, key, scope, returnValue. The event method and the {0}–{3}
        /// placeholders depend on this order.
        /// </summary>
        [NonEvent]
        internal void ContainsInScope_Exit(IWorkingSet workingSet, string key, WorkingSetScope scope, bool returnValue)
        {
            this.ContainsInScope_Exit(workingSet.LogString(), key ?? ValreVioEventSource.nullValue, scope, returnValue);
        }

        /// <summary>
        /// Exceptions in the scoped contains path are logged under ID 1016, separate from the
        /// unscoped 1012, so the two call paths can be filtered independently.
        /// </summary>
        [NonEvent]
        internal void ContainsInScope_Exception(IWorkingSet workingSet, string key, WorkingSetScope scope, Exception exception)
        {
            this.ContainsInScope_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// Info for the scoped contains. message follows the same "(null)" rule as the unscoped Info
        /// wrapper.
        /// </summary>
        [NonEvent]
        internal void ContainsInScope_Info(IWorkingSet workingSet, string key, WorkingSetScope scope, string message)
        {
            this.ContainsInScope_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1014. ContainsInScope reuses the "Contains" method name in its message text, with two
        /// parameters: "{0}.Contains( {1}, {2} ) enter." shows key and scope.
        /// </summary>
        [Event(EventId.ContainsInScope_Enter, Level = EventLevel.Informational, Message = Messages.ContainsInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void ContainsInScope_Enter(string workingSet, string key, WorkingSetScope scope)
        {
            // The scope enum is boxed into the object[] payload. Listeners receive its numeric
            // value together with the manifest's enum map.
            this.WriteEvent(EventId.ContainsInScope_Enter, workingSet, key, scope);
        }

        /// <summary>
        /// The return value is at position 3, matching the "{3}." suffix of ContainsInScope.Exit.
        /// </summary>
        [Event(EventId.ContainsInScope_Exit, Level = EventLevel.Informational, Message = Messages.ContainsInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void ContainsInScope_Exit(string workingSet, string key, WorkingSetScope scope, bool returnValue)
        {
            this.WriteEvent(EventId.ContainsInScope_Exit, workingSet, key, scope, returnValue);
        }

        [Event(EventId.ContainsInScope_Exception, Level = EventLevel.Informational,Message = Messages.ContainsInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void ContainsInScope_Exception(string workingSet, string key, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.ContainsInScope_Exception, workingSet, key ?? ValreVioEventSource.nullValue, scope, exception);
        }

        [Event(EventId.ContainsInScope_Info, Level = EventLevel.Informational,Message = Messages.ContainsInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void ContainsInScope_Info(string workingSet, string key, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.ContainsInScope_Info, workingSet, key ?? ValreVioEventSource.nullValue, scope, message ?? ValreVioEventSource.nullValue);
        }


        /// <summary>
        /// AddValue occupies 1020–1027 at WorkingSetAddValueBase. The hex offsets 0x00–0x07 are the
        /// same values as the decimal offsets used in the earlier groups.
        /// </summary>
        [NonEvent]
        internal void AddValue_Enter(IWorkingSet workingSet, string key, object value)
        {
            // value is an arbitrary object. Only its LogString text reaches ETW, and null becomes
            // "(null)", so a stored null and a failed format can be told apart.
            this.AddValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exit event repeats key and value rather than a return value. Messages.AddValue.Exit
        /// uses the plain exitSuffix, with no returned-value infix.
        /// </summary>
        [NonEvent]
        internal void AddValue_Exit(IWorkingSet workingSet, string key, object value)
        {
            this.AddValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// Four strings are produced, one for each of the {0}–{3} positions in the exception format
        /// "{0}.AddValue( {1}, {2} ) threw {3}.".
        /// </summary>
        [NonEvent]
        internal void AddValue_Exception(IWorkingSet workingSet, string key, object value, Exception exception)
        {
            this.AddValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// Here message is not run through LogString, unlike in the Dispose and Contains Info
        /// wrappers. Only the null check is applied.
        /// </summary>
        [NonEvent]
        internal void AddValue_Info(IWorkingSet workingSet, string key, object value, string message)
        {
            this.AddValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1020. Three string arguments are written as workingSet, key and value.
        /// </summary>
        [Event(EventId.AddValue_Enter, Level = EventLevel.Informational, Message = Messages.AddValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void AddValue_Enter(string workingSet, string key, string value)
        {
            this.WriteEvent(EventId.AddValue_Enter, workingSet, key, value);
        }

        /// <summary>
        /// ID 1021. The parameter list is the same as enter, so the enter/exit pair carries
        /// identical fields for matching.
        /// </summary>
        [Event(EventId.AddValue_Exit, Level = EventLevel.Informational, Message = Messages.AddValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void AddValue_Exit(string workingSet, string key, string value)
        {
            this.WriteEvent(EventId.AddValue_Exit, workingSet, key, value);
        }

        /// <summary>
        /// The exception string is the fourth payload field and fills the "{3}." suffix.
        /// </summary>
        [Event(EventId.AddValue_Exception, Level = EventLevel.Informational,Message = Messages.AddValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void AddValue_Exception(string workingSet, string key, string value, string exception)
        {
            this.WriteEvent(EventId.AddValue_Exception, workingSet, key, value, exception);
        }

        /// <summary>
        /// The message string fills {3}, after the value text in {2}.
        /// </summary>
        [Event(EventId.AddValue_Info, Level = EventLevel.Informational,Message = Messages.AddValue.Info, Keywords = Keywords.Diagnostic)]
        internal void AddValue_Info(string workingSet, string key, string value, string message)
        {
            this.WriteEvent(EventId.AddValue_Info, workingSet, key, value, message);
        }


        /// <summary>
        /// Scoped add uses IDs 1024–1027. Its argument order is workingSet, key, value, scope, with
        /// scope last to match "{0}.AddValue( {1}, {2}, {3} )".
        /// </summary>
        [NonEvent]
        internal void AddValueInScope_Enter(IWorkingSet workingSet, string key, object value, WorkingSetScope scope)
        {
            this.AddValueInScope_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// The exit wrapper mirrors enter exactly. There is no previous or returned value for an
        /// add.
        /// </summary>
        [NonEvent]
        internal void AddValueInScope_Exit(IWorkingSet workingSet, string key, object value, WorkingSetScope scope)
        {
            this.AddValueInScope_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// With five arguments, including an enum, the payload goes through the object[] overload
        /// of WriteEvent.
        /// </summary>
        [NonEvent]
        internal void AddValueInScope_Exception(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, Exception exception)
        {
            this.AddValueInScope_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message gets only the null fallback, not LogString, in line with the other AddValue Info
        /// wrapper.
        /// </summary>
        [NonEvent]
        internal void AddValueInScope_Info(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, string message)
        {
            this.AddValueInScope_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1024. {3} in the message is the scope enum, which shows its name when the listener
        /// formats with the manifest.
        /// </summary>
        [Event(EventId.AddValueInScope_Enter, Level = EventLevel.Informational, Message = Messages.AddValueInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void AddValueInScope_Enter(string workingSet, string key, string value, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.AddValueInScope_Enter, workingSet, key, value, scope);
        }

        /// <summary>
        /// ID 1025. It uses the same four fields as enter.
        /// </summary>
        [Event(EventId.AddValueInScope_Exit, Level = EventLevel.Informational, Message = Messages.AddValueInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void AddValueInScope_Exit(string workingSet, string key, string value, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.AddValueInScope_Exit, workingSet, key, value, scope);
        }

        /// <summary>
        /// ID 1026. The exception text is the fifth field, {4}, matching valueCount3 "{4}.".
        /// </summary>
        [Event(EventId.AddValueInScope_Exception, Level = EventLevel.Informational,Message = Messages.AddValueInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void AddValueInScope_Exception(string workingSet, string key, string value, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.AddValueInScope_Exception, workingSet, key, value, scope, exception);
        }

        /// <summary>
        /// ID 1027. The message string is the fifth field, {4}.
        /// </summary>
        [Event(EventId.AddValueInScope_Info, Level = EventLevel.Informational,Message = Messages.AddValueInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void AddValueInScope_Info(string workingSet, string key, string value, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.AddValueInScope_Info, workingSet, key, value, scope, message);
        }


        /// <summary>
        /// UpdateValue occupies 1030–1041. It extends past the usual eight IDs because the internal
        /// update events use offsets 0x08–0x0b: 1030+11 = 1041. The next base is 1050, so nothing
        /// overlaps.
        /// </summary>
        [NonEvent]
        internal void UpdateValue_Enter(IWorkingSet workingSet, string key, object value)
        {
            this.UpdateValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// previousValue is the value that was replaced. It is logged alongside the new value so
        /// that a single exit event shows both sides of the update.
        /// </summary>
        [NonEvent]
        internal void UpdateValue_Exit(IWorkingSet workingSet, string key, object value, object previousValue)
        {
            // A null previous value, such as when no entry existed before, is logged as "(null)".
            this.UpdateValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception overload takes the new value but not a previous one, because no
        /// replacement is known when the call fails.
        /// </summary>
        [NonEvent]
        internal void UpdateValue_Exception(IWorkingSet workingSet, string key, object value, Exception exception)
        {
            this.UpdateValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message is forwarded with only the null fallback.
        /// </summary>
        [NonEvent]
        internal void UpdateValue_Info(IWorkingSet workingSet, string key, object value, string message)
        {
            this.UpdateValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1030. The three strings go to {0} workingSet, {1} key and {2} value.
        /// </summary>
        [Event(EventId.UpdateValue_Enter, Level = EventLevel.Informational, Message = Messages.UpdateValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void UpdateValue_Enter(string workingSet, string key, string value)
        {
            this.WriteEvent(EventId.UpdateValue_Enter, workingSet, key, value);
        }

        /// <summary>
        /// ID 1031. Exit uses exitReturnedInfix, and previousValue is the fourth field. For
        /// example, with key "k" and value "b", where "a" was replaced: "&lt;ws&gt;.UpdateValue( k,
        /// b ) exit, return value a.".
        /// </summary>
        [Event(EventId.UpdateValue_Exit, Level = EventLevel.Informational, Message = Messages.UpdateValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void UpdateValue_Exit(string workingSet, string key, string value, string previousValue)
        {
            this.WriteEvent(EventId.UpdateValue_Exit, workingSet, key, value, previousValue);
        }

        /// <summary>
        /// ID 1032. The exception text fills {3}.
        /// </summary>
        [Event(EventId.UpdateValue_Exception, Level = EventLevel.Informational,Message = Messages.UpdateValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void UpdateValue_Exception(string workingSet, string key, string value, string exception)
        {
            this.WriteEvent(EventId.UpdateValue_Exception, workingSet, key, value, exception);
        }

        [Event(EventId.UpdateValue_Info, Level = EventLevel.Informational,Message = Messages.UpdateValue.Info, Keywords = Keywords.Diagnostic)]
        internal void UpdateValue_Info(string workingSet, string key, string value, string message)
        {
            this.WriteEvent(EventId.UpdateValue_Info, workingSet, key ?? ValreVioEventSource.nullValue, value, message ?? ValreVioEventSource.nullValue);
        }


        /// <summary>
        /// Scoped update uses IDs 1034–1037. Its argument order is workingSet, key, value, scope.
        /// </summary>
        [NonEvent]
        internal void UpdateValueInScope_Enter(IWorkingSet workingSet, string key, object value, WorkingSetScope scope)
        {
            this.UpdateValueInScope_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// previousValue is last and is sent after scope. The event method's parameter order and
        /// its "{4}." suffix both depend on that.
        /// </summary>
        [NonEvent]
        internal void UpdateValueInScope_Exit(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, object previousValue)
        {
            this.UpdateValueInScope_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1036 path. It has the same shape as the scoped add exception: the exception text is
        /// the fifth field.
        /// </summary>
        [NonEvent]
        internal void UpdateValueInScope_Exception(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, Exception exception)
        {
            this.UpdateValueInScope_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// Scoped update info. message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void UpdateValueInScope_Info(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, string message)
        {
            this.UpdateValueInScope_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1034. The scope enum is at position 3.
        /// </summary>
        [Event(EventId.UpdateValueInScope_Enter, Level = EventLevel.Informational, Message = Messages.UpdateValueInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void UpdateValueInScope_Enter(string workingSet, string key, string value, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.UpdateValueInScope_Enter, workingSet, key, value, scope);
        }

        /// <summary>
        /// ID 1035. previousValue is the fifth field, {4}, after scope.
        /// </summary>
        [Event(EventId.UpdateValueInScope_Exit, Level = EventLevel.Informational, Message = Messages.UpdateValueInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void UpdateValueInScope_Exit(string workingSet, string key, string value, WorkingSetScope scope, string previousValue)
        {
            this.WriteEvent(EventId.UpdateValueInScope_Exit, workingSet, key, value, scope, previousValue);
        }

        /// <summary>
        /// ID 1036. The exception string is {4}.
        /// </summary>
        [Event(EventId.UpdateValueInScope_Exception, Level = EventLevel.Informational,Message = Messages.UpdateValueInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void UpdateValueInScope_Exception(string workingSet, string key, string value, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.UpdateValueInScope_Exception, workingSet, key, value, scope, exception);
        }

        /// <summary>
        /// ID 1037. The message string is {4}.
        /// </summary>
        [Event(EventId.UpdateValueInScope_Info, Level = EventLevel.Informational,Message = Messages.UpdateValueInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void UpdateValueInScope_Info(string workingSet, string key, string value, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.UpdateValueInScope_Info, workingSet, key, value, scope, message);
        }


        /// <summary>
        /// The internal update events (1038–1041) also log the Hashtable being updated, through its
        /// LogString text, so the table's state is recorded at entry.
        /// </summary>
        [NonEvent]
        internal void InternalUpdateValue_Enter(IWorkingSet workingSet, string key, object value, Hashtable hashtable)
        {
            // A null table is logged as "(null)" rather than being dereferenced.
            this.InternalUpdateValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exit carries both the table text and previousValue. Because the table is formatted
        /// after the update, its text reflects the new contents.
        /// </summary>
        [NonEvent]
        internal void InternalUpdateValue_Exit(IWorkingSet workingSet, string key, object value, Hashtable hashtable, object previousValue)
        {
            this.InternalUpdateValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table argument is still logged when the call fails, so the state at the moment of
        /// failure is recorded.
        /// </summary>
        [NonEvent]
        internal void InternalUpdateValue_Exception(IWorkingSet workingSet, string key, object value, Hashtable hashtable,Exception exception)
        {
            this.InternalUpdateValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// Like the other InternalUpdateValue events, the table is formatted through LogString.
        /// </summary>
        [NonEvent]
        internal void InternalUpdateValue_Info(IWorkingSet workingSet, string key, object value, Hashtable hashtable, string message)
        {
            this.InternalUpdateValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1038 (1030 + 0x08). The four strings fill {0}–{3}.
        /// </summary>
        [Event(EventId.InternalUpdateValue_Enter, Level = EventLevel.Informational, Message = Messages.InternalUpdateValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void InternalUpdateValue_Enter(string workingSet, string key, string value, string hashtable)
        {
            this.WriteEvent(EventId.InternalUpdateValue_Enter, workingSet, key, value, hashtable);
        }

        /// <summary>
        /// ID 1039. previousValue is the fifth field.
        /// </summary>
        [Event(EventId.InternalUpdateValue_Exit, Level = EventLevel.Informational, Message = Messages.InternalUpdateValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void InternalUpdateValue_Exit(string workingSet, string key, string value, string hashtable, string previousValue)
        {
            this.WriteEvent(EventId.InternalUpdateValue_Exit, workingSet, key, value, hashtable, previousValue);
        }

        /// <summary>
        /// ID 1040 (1030 + 0xA).
        /// </summary>
        [Event(EventId.InternalUpdateValue_Exception, Level = EventLevel.Informational, Message = Messages.InternalUpdateValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void InternalUpdateValue_Exception(string workingSet, string key, string value, string hashtable, string exception)
        {
            this.WriteEvent(EventId.InternalUpdateValue_Exception, workingSet, key, value, hashtable, exception);
        }

        /// <summary>
        /// ID 1041 (1030 + 0xb). This is the last ID of the update group.
        /// </summary>
        [Event(EventId.InternalUpdateValue_Info, Level = EventLevel.Informational, Message = Messages.InternalUpdateValue.Info, Keywords = Keywords.Diagnostic)]
        internal void InternalUpdateValue_Info(string workingSet, string key, string value, string hashtable, string message)
        {
            this.WriteEvent(EventId.InternalUpdateValue_Info, workingSet, key, value, hashtable, message);
        }


        /// <summary>
        /// SetValue occupies 1050–1057. Unlike update, its exit records no previous value.
        /// </summary>
        [NonEvent]
        internal void SetValue_Enter(IWorkingSet workingSet, string key, object value)
        {
            this.SetValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exit repeats key and value. Messages.SetValue.Exit has no return-value part.
        /// </summary>
        [NonEvent]
        internal void SetValue_Exit(IWorkingSet workingSet, string key, object value)
        {
            this.SetValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception text becomes the fourth string.
        /// </summary>
        [NonEvent]
        internal void SetValue_Exception(IWorkingSet workingSet, string key, object value, Exception exception)
        {
            this.SetValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void SetValue_Info(IWorkingSet workingSet, string key, object value, string message)
        {
            this.SetValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1050. The fields are workingSet, key and value.
        /// </summary>
        [Event(EventId.SetValue_Enter, Level = EventLevel.Informational, Message = Messages.SetValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void SetValue_Enter(string workingSet, string key, string value)
        {
            this.WriteEvent(EventId.SetValue_Enter, workingSet, key, value);
        }

        /// <summary>
        /// ID 1051. It carries the same fields as enter.
        /// </summary>
        [Event(EventId.SetValue_Exit, Level = EventLevel.Informational, Message = Messages.SetValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void SetValue_Exit(string workingSet, string key, string value)
        {
            this.WriteEvent(EventId.SetValue_Exit, workingSet, key, value);
        }

        [Event(EventId.SetValue_Exception, Level = EventLevel.Informational,Message = Messages.SetValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void SetValue_Exception(string workingSet, string key, string value, string exception)
        {
            this.WriteEvent(EventId.SetValue_Exception,
                workingSet,
                key ?? ValreVioEventSource.nullValue,
                value,
                exception);
        }

        [Event(EventId.SetValue_Info, Level = EventLevel.Informational,Message = Messages.SetValue.Info, Keywords = Keywords.Diagnostic)]
        internal void SetValue_Info(string workingSet, string key, string value, string message)
        {
            this.WriteEvent(EventId.SetValue_Info,
                workingSet,
                key ?? ValreVioEventSource.nullValue,
                value,
                message ?? ValreVioEventSource.nullValue);
        }


        /// <summary>
        /// Scoped set uses IDs 1054–1057. Its order is workingSet, key, value, scope.
        /// </summary>
        [NonEvent]
        internal void SetValueInScope_Enter(IWorkingSet workingSet, string key, object value, WorkingSetScope scope)
        {
            this.SetValueInScope_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// The exit mirrors enter, with no returned value.
        /// </summary>
        [NonEvent]
        internal void SetValueInScope_Exit(IWorkingSet workingSet, string key, object value, WorkingSetScope scope)
        {
            this.SetValueInScope_Exit(
                 workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// The exception string follows scope as the fifth field.
        /// </summary>
        [NonEvent]
        internal void SetValueInScope_Exception(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, Exception exception)
        {
            this.SetValueInScope_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void SetValueInScope_Info(IWorkingSet workingSet, string key, object value, WorkingSetScope scope, string message)
        {
            this.SetValueInScope_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1054. The scope enum is at {3}.
        /// </summary>
        [Event(EventId.SetValueInScope_Enter, Level = EventLevel.Informational, Message = Messages.SetValueInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void SetValueInScope_Enter(string workingSet, string key, string value, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.SetValueInScope_Enter, workingSet, key, value, scope);
        }

        /// <summary>
        /// ID 1055.
        /// </summary>
        [Event(EventId.SetValueInScope_Exit, Level = EventLevel.Informational, Message = Messages.SetValueInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void SetValueInScope_Exit(string workingSet, string key, string value, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.SetValueInScope_Exit, workingSet, key, value, scope);
        }

        /// <summary>
        /// ID 1056. The exception text is at {4}.
        /// </summary>
        [Event(EventId.SetValueInScope_Exception, Level = EventLevel.Informational,Message = Messages.SetValueInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void SetValueInScope_Exception(string workingSet, string key, string value, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.SetValueInScope_Exception, workingSet, key, value, scope, exception);
        }

        /// <summary>
        /// ID 1057. The message is at {4}.
        /// </summary>
        [Event(EventId.SetValueInScope_Info, Level = EventLevel.Informational,Message = Messages.SetValueInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void SetValueInScope_Info(string workingSet, string key, string value, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.SetValueInScope_Info, workingSet, key, value, scope, message);
        }

        /// <summary>
        /// GetValue occupies 1080–1091, and the internal get events use offsets 0x08–0x0b. IDs
        /// 1072–1079 are left free between the remove and get groups.
        /// </summary>
        [NonEvent]
        internal void GetValue_Enter(IWorkingSet workingSet, string key)
        {
            this.GetValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The parameter is named previousValue, but on exit it holds the value that was read. A
        /// miss, or a stored null, is logged as "(null)".
        /// </summary>
        [NonEvent]
        internal void GetValue_Exit(IWorkingSet workingSet, string key, object previousValue)
        {
            this.GetValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// A failed read logs only the key and the exception, because no value exists.
        /// </summary>
        [NonEvent]
        internal void GetValue_Exception(IWorkingSet workingSet, string key, Exception exception)
        {
            this.GetValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void GetValue_Info(IWorkingSet workingSet, string key, string message)
        {
            this.GetValue_Info(
                    workingSet.LogString(),
                    key ?? ValreVioEventSource.nullValue,
                    message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1080. The message is "{0}.GetValue( {1} ) enter.".
        /// </summary>
        [Event(EventId.GetValue_Enter, Level = EventLevel.Informational, Message = Messages.GetValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void GetValue_Enter(string workingSet, string key)
        {
            this.WriteEvent(EventId.GetValue_Enter, workingSet, key);
        }

        /// <summary>
        /// ID 1081. The value read fills {2} after "exit, return value".
        /// </summary>
        [Event(EventId.GetValue_Exit, Level = EventLevel.Informational, Message = Messages.GetValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void GetValue_Exit(string workingSet, string key, string previousValue)
        {
            this.WriteEvent(EventId.GetValue_Exit, workingSet, key, previousValue);
        }

        /// <summary>
        /// ID 1082. The exception text fills {2}.
        /// </summary>
        [Event(EventId.GetValue_Exception, Level = EventLevel.Informational,Message = Messages.GetValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void GetValue_Exception(string workingSet, string key, string exception)
        {
            this.WriteEvent(EventId.GetValue_Exception, workingSet, key, exception);
        }

        /// <summary>
        /// ID 1083. The message fills {2}.
        /// </summary>
        [Event(EventId.GetValue_Info, Level = EventLevel.Informational,Message = Messages.GetValue.Info, Keywords = Keywords.Diagnostic)]
        internal void GetValue_Info(string workingSet, string key, string message)
        {
            this.WriteEvent(EventId.GetValue_Info, workingSet, key, message);
        }


        /// <summary>
        /// Scoped get uses IDs 1084–1087. scope follows key.
        /// </summary>
        [NonEvent]
        internal void GetValueInScope_Enter(IWorkingSet workingSet, string key, WorkingSetScope scope)
        {
            this.GetValueInScope_Enter(
                 workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// The value read comes after scope, at position 3.
        /// </summary>
        [NonEvent]
        internal void GetValueInScope_Exit(IWorkingSet workingSet, string key, WorkingSetScope scope, object previousValue)
        {
            this.GetValueInScope_Exit(
                 workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception text comes after scope.
        /// </summary>
        [NonEvent]
        internal void GetValueInScope_Exception(IWorkingSet workingSet, string key, WorkingSetScope scope, Exception exception)
        {
            this.GetValueInScope_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void GetValueInScope_Info(IWorkingSet workingSet, string key, WorkingSetScope scope, string message)
        {
            this.GetValueInScope_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1084. The message is "{0}.GetValue( {1}, {2} ) enter.", where {2} is the scope.
        /// </summary>
        [Event(EventId.GetValueInScope_Enter, Level = EventLevel.Informational, Message = Messages.GetValueInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void GetValueInScope_Enter(string workingSet, string key, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.GetValueInScope_Enter, workingSet, key, scope);
        }

        /// <summary>
        /// ID 1085. The value read fills {3}.
        /// </summary>
        [Event(EventId.GetValueInScope_Exit, Level = EventLevel.Informational, Message = Messages.GetValueInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void GetValueInScope_Exit(string workingSet, string key, WorkingSetScope scope, string previousValue)
        {
            this.WriteEvent(EventId.GetValueInScope_Exit, workingSet, key, scope, previousValue);
        }

        /// <summary>
        /// ID 1086.
        /// </summary>
        [Event(EventId.GetValueInScope_Exception, Level = EventLevel.Informational,Message = Messages.GetValueInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void GetValueInScope_Exception(string workingSet, string key, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.GetValueInScope_Exception, workingSet, key, scope, exception);
        }

        /// <summary>
        /// ID 1087.
        /// </summary>
        [Event(EventId.GetValueInScope_Info, Level = EventLevel.Informational,Message = Messages.GetValueInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void GetValueInScope_Info(string workingSet, string key, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.GetValueInScope_Info, workingSet, key, scope, message);
        }


        /// <summary>
        /// The internal get events (1088–1091) log the Hashtable that is searched. A null table
        /// becomes "(null)".
        /// </summary>
        [NonEvent]
        internal void InternalGetValue_Enter(IWorkingSet workingSet, string key, Hashtable hashtable)
        {
            this.InternalGetValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The order is table, then value. The value read fills {3} of the exit text.
        /// </summary>
        [NonEvent]
        internal void InternalGetValue_Exit(IWorkingSet workingSet, string key, Hashtable hashtable, object value)
        {
            this.InternalGetValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                value?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table is still formatted when the lookup fails.
        /// </summary>
        [NonEvent]
        internal void InternalGetValue_Exception(IWorkingSet workingSet, string key, Hashtable hashtable,Exception exception)
        {
            this.InternalGetValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// Here message receives only the null fallback; the table goes through LogString.
        /// </summary>
        [NonEvent]
        internal void InternalGetValue_Info(IWorkingSet workingSet, string key, Hashtable hashtable, string message)
        {
            this.InternalGetValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1088 (1080 + 0x08).
        /// </summary>
        [Event(EventId.InternalGetValue_Enter, Level = EventLevel.Informational, Message = Messages.InternalGetValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void InternalGetValue_Enter(string workingSet, string key, string hashtable)
        {
            this.WriteEvent(EventId.InternalGetValue_Enter, workingSet, key, hashtable);
        }

        /// <summary>
        /// ID 1089.
        /// </summary>
        [Event(EventId.InternalGetValue_Exit, Level = EventLevel.Informational, Message = Messages.InternalGetValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void InternalGetValue_Exit(string workingSet, string key, string hashtable, string value)
        {
            this.WriteEvent(EventId.InternalGetValue_Exit, workingSet, key, hashtable, value);
        }

        /// <summary>
        /// ID 1090 (1080 + 0xa).
        /// </summary>
        [Event(EventId.InternalGetValue_Exception, Level = EventLevel.Informational, Message = Messages.InternalGetValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void InternalGetValue_Exception(string workingSet, string key, string hashtable, string exception)
        {
            this.WriteEvent(EventId.InternalGetValue_Exception, workingSet, key, hashtable, exception);
        }

        /// <summary>
        /// ID 1091 (1080 + 0xb). This is the last ID of the get group.
        /// </summary>
        [Event(EventId.InternalGetValue_Info, Level = EventLevel.Informational, Message = Messages.InternalGetValue.Info, Keywords = Keywords.Diagnostic)]
        internal void InternalGetValue_Info(string workingSet, string key, string hashtable, string message)
        {
            this.WriteEvent(EventId.InternalGetValue_Info, workingSet, key, hashtable, message);
        }


        /// <summary>
        /// RemoveValue occupies 1060–1071, with the internal remove events at offsets 0x08–0x0B.
        /// </summary>
        [NonEvent]
        internal void RemoveValue_Enter(IWorkingSet workingSet, string key)
        {
            this.RemoveValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// previousValue is the value that was removed. It is "(null)" when the key was absent or
        /// held null.
        /// </summary>
        [NonEvent]
        internal void RemoveValue_Exit(IWorkingSet workingSet, string key, object previousValue)
        {
            this.RemoveValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// A failed removal logs the key and the exception only.
        /// </summary>
        [NonEvent]
        internal void RemoveValue_Exception(IWorkingSet workingSet, string key, Exception exception)
        {
            this.RemoveValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void RemoveValue_Info(IWorkingSet workingSet, string key, string message)
        {
            this.RemoveValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1060.
        /// </summary>
        [Event(EventId.RemoveValue_Enter, Level = EventLevel.Informational, Message = Messages.RemoveValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void RemoveValue_Enter(string workingSet, string key)
        {
            this.WriteEvent(EventId.RemoveValue_Enter, workingSet, key);
        }

        /// <summary>
        /// ID 1061. The removed value fills {2}.
        /// </summary>
        [Event(EventId.RemoveValue_Exit, Level = EventLevel.Informational, Message = Messages.RemoveValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void RemoveValue_Exit(string workingSet, string key, string previousValue)
        {
            this.WriteEvent(EventId.RemoveValue_Exit, workingSet, key, previousValue);
        }

        /// <summary>
        /// ID 1062.
        /// </summary>
        [Event(EventId.RemoveValue_Exception, Level = EventLevel.Informational,Message = Messages.RemoveValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void RemoveValue_Exception(string workingSet, string key, string exception)
        {
            this.WriteEvent(EventId.RemoveValue_Exception, workingSet, key, exception);
        }

        /// <summary>
        /// ID 1063.
        /// </summary>
        [Event(EventId.RemoveValue_Info, Level = EventLevel.Informational,Message = Messages.RemoveValue.Info, Keywords = Keywords.Diagnostic)]
        internal void RemoveValue_Info(string workingSet, string key, string message)
        {
            this.WriteEvent(EventId.RemoveValue_Info, workingSet, key, message);
        }


        /// <summary>
        /// Scoped remove uses IDs 1064–1067. scope follows key.
        /// </summary>
        [NonEvent]
        internal void RemoveValueInScope_Enter(IWorkingSet workingSet, string key, WorkingSetScope scope)
        {
            this.RemoveValueInScope_Enter( workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope);
        }

        /// <summary>
        /// The removed value comes after scope.
        /// </summary>
        [NonEvent]
        internal void RemoveValueInScope_Exit(IWorkingSet workingSet, string key, WorkingSetScope scope, object previousValue)
        {
            this.RemoveValueInScope_Exit( workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception text comes after scope.
        /// </summary>
        [NonEvent]
        internal void RemoveValueInScope_Exception(IWorkingSet workingSet, string key, WorkingSetScope scope, Exception exception)
        {
            this.RemoveValueInScope_Exception( workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void RemoveValueInScope_Info(IWorkingSet workingSet, string key, WorkingSetScope scope, string message)
        {
            this.RemoveValueInScope_Info( workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1064.
        /// </summary>
        [Event(EventId.RemoveValueInScope_Enter, Level = EventLevel.Informational, Message = Messages.RemoveValueInScope.Enter, Keywords = Keywords.Diagnostic)]
        internal void RemoveValueInScope_Enter(string workingSet, string key, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.RemoveValueInScope_Enter, workingSet, key, scope);
        }

        /// <summary>
        /// ID 1065. The removed value fills {3}.
        /// </summary>
        [Event(EventId.RemoveValueInScope_Exit, Level = EventLevel.Informational, Message = Messages.RemoveValueInScope.Exit, Keywords = Keywords.Diagnostic)]
        internal void RemoveValueInScope_Exit(string workingSet, string key, WorkingSetScope scope, string previousValue)
        {
            this.WriteEvent(EventId.RemoveValueInScope_Exit, workingSet, key, scope, previousValue);
        }

        /// <summary>
        /// ID 1066.
        /// </summary>
        [Event(EventId.RemoveValueInScope_Exception, Level = EventLevel.Informational,Message = Messages.RemoveValueInScope.Exception, Keywords = Keywords.Diagnostic)]
        internal void RemoveValueInScope_Exception(string workingSet, string key, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.RemoveValueInScope_Exception, workingSet, key, scope, exception);
        }

        /// <summary>
        /// ID 1067.
        /// </summary>
        [Event(EventId.RemoveValueInScope_Info, Level = EventLevel.Informational,Message = Messages.RemoveValueInScope.Info, Keywords = Keywords.Diagnostic)]
        internal void RemoveValueInScope_Info(string workingSet, string key, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.RemoveValueInScope_Info, workingSet, key, scope, message);
        }


        /// <summary>
        /// The internal remove events (1068–1071) also log the Hashtable the entry is taken from.
        /// </summary>
        [NonEvent]
        internal void InternalRemoveValue_Enter(IWorkingSet workingSet, string key, Hashtable hashtable)
        {
            this.InternalRemoveValue_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table text is formatted after removal, so it no longer lists the removed key.
        /// </summary>
        [NonEvent]
        internal void InternalRemoveValue_Exit(IWorkingSet workingSet, string key, Hashtable hashtable, object previousValue)
        {
            this.InternalRemoveValue_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                previousValue?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table is logged as it stands when the failure is reported.
        /// </summary>
        [NonEvent]
        internal void InternalRemoveValue_Exception(IWorkingSet workingSet, string key, Hashtable hashtable, Exception exception)
        {
            this.InternalRemoveValue_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void InternalRemoveValue_Info(IWorkingSet workingSet, string key, Hashtable hashtable, string message)
        {
            this.InternalRemoveValue_Info(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1068 (1060 + 0x08).
        /// </summary>
        [Event(EventId.InternalRemoveValue_Enter, Level = EventLevel.Informational, Message = Messages.InternalRemoveValue.Enter, Keywords = Keywords.Diagnostic)]
        internal void InternalRemoveValue_Enter(string workingSet, string key, string hashtable)
        {
            this.WriteEvent(EventId.InternalRemoveValue_Enter, workingSet, key, hashtable);
        }

        /// <summary>
        /// ID 1069.
        /// </summary>
        [Event(EventId.InternalRemoveValue_Exit, Level = EventLevel.Informational, Message = Messages.InternalRemoveValue.Exit, Keywords = Keywords.Diagnostic)]
        internal void InternalRemoveValue_Exit(string workingSet, string key, string hashtable, string previousValue)
        {
            this.WriteEvent(EventId.InternalRemoveValue_Exit, workingSet, key, hashtable, previousValue);
        }

        /// <summary>
        /// ID 1070.
        /// </summary>
        [Event(EventId.InternalRemoveValue_Exception, Level = EventLevel.Informational,Message = Messages.InternalRemoveValue.Exception, Keywords = Keywords.Diagnostic)]
        internal void InternalRemoveValue_Exception(string workingSet, string key, string hashtable, string exception)
        {
            this.WriteEvent(EventId.InternalRemoveValue_Exception, workingSet, key, hashtable, exception);
        }

        /// <summary>
        /// ID 1071. This is the last ID of the remove group.
        /// </summary>
        [Event(EventId.InternalRemoveValue_Info, Level = EventLevel.Informational,Message = Messages.InternalRemoveValue.Info, Keywords = Keywords.Diagnostic)]
        internal void InternalRemoveValue_Info(string workingSet, string key, string hashtable, string message)
        {
            this.WriteEvent(EventId.InternalRemoveValue_Info, workingSet, key, hashtable, message);
        }


        /// <summary>
        /// GetList occupies 1100–1103 at WorkingSetInternalBase. It logs at Verbose, so it is
        /// emitted only when a listener enables Verbose or a lower level; Informational sessions
        /// skip it.
        /// </summary>
        [NonEvent]
        internal void GetList_Enter(IWorkingSet workingSet, WorkingSetScope scope)
        {
            this.GetList_Enter(
                workingSet.LogString(),
                scope);
        }

        /// <summary>
        /// The returned table is formatted in full. Because this event is Verbose, sessions running
        /// at Informational do not pay for it in the payload.
        /// </summary>
        [NonEvent]
        internal void GetList_Exit(IWorkingSet workingSet, WorkingSetScope scope, Hashtable hashtable)
        {
            this.GetList_Exit(
                workingSet.LogString(),
                scope,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception text comes after scope.
        /// </summary>
        [NonEvent]
        internal void GetList_Exception(IWorkingSet workingSet, WorkingSetScope scope, Exception exception)
        {
            this.GetList_Exception(
                workingSet.LogString(),
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void GetList_Info(IWorkingSet workingSet, WorkingSetScope scope, string message)
        {
            this.GetList_Info(
                 workingSet.LogString(),
                scope,
                message ?? ValreVioEventSource.nullValue);
        }


        /// <summary>
        /// ID 1100. The message "{0}.GetList( {1} ) enter." shows the scope in {1}.
        /// </summary>
        [Event(EventId.GetList_Enter, Level = EventLevel.Verbose, Message = Messages.GetList.Enter, Keywords = Keywords.Diagnostic)]
        internal void GetList_Enter(string workingSet, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.GetList_Enter, workingSet, scope);
        }

        /// <summary>
        /// ID 1101. The table text fills {2}.
        /// </summary>
        [Event(EventId.GetList_Exit, Level = EventLevel.Verbose, Message = Messages.GetList.Exit, Keywords = Keywords.Diagnostic)]
        internal void GetList_Exit(string workingSet, WorkingSetScope scope, string hashtable)
        {
            this.WriteEvent(EventId.GetList_Exit, workingSet, scope, hashtable);
        }

        /// <summary>
        /// ID 1102.
        /// </summary>
        [Event(EventId.GetList_Exception, Level = EventLevel.Verbose,Message = Messages.GetList.Exception, Keywords = Keywords.Diagnostic)]
        internal void GetList_Exception(string workingSet, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.GetList_Exception, workingSet, scope, exception);
        }

        /// <summary>
        /// ID 1103.
        /// </summary>
        [Event(EventId.GetList_Info, Level = EventLevel.Verbose,Message = Messages.GetList.Info, Keywords = Keywords.Diagnostic)]
        internal void GetList_Info(string workingSet, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.GetList_Info, workingSet, scope, message);
        }


        /// <summary>
        /// GetListWithKey uses IDs 1104–1107, also at Verbose level. It takes a key instead of a
        /// scope.
        /// </summary>
        [NonEvent]
        internal void GetListWithKey_Enter(IWorkingSet workingSet, string key)
        {
            this.GetListWithKey_Enter(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The returned table is formatted after the key.
        /// </summary>
        [NonEvent]
        internal void GetListWithKey_Exit(IWorkingSet workingSet, string key, Hashtable hashtable)
        {
            this.GetListWithKey_Exit(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exception text follows the key.
        /// </summary>
        [NonEvent]
        internal void GetListWithKey_Exception(IWorkingSet workingSet, string key, Exception exception)
        {
            this.GetListWithKey_Exception(
                workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void GetListWithKey_Info(IWorkingSet workingSet, string key, string message)
        {
            this.GetListWithKey_Info(
                 workingSet.LogString(),
                key ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1104.
        /// </summary>
        [Event(EventId.GetListWithKey_Enter, Level = EventLevel.Verbose, Message = Messages.GetListWithKey.Enter, Keywords = Keywords.Diagnostic)]
        internal void GetListWithKey_Enter(string workingSet, string key)
        {
            this.WriteEvent(EventId.GetListWithKey_Enter, workingSet, key);
        }

        /// <summary>
        /// ID 1105. The table text fills {2}.
        /// </summary>
        [Event(EventId.GetListWithKey_Exit, Level = EventLevel.Verbose, Message = Messages.GetListWithKey.Exit, Keywords = Keywords.Diagnostic)]
        internal void GetListWithKey_Exit(string workingSet, string key, string hashtable)
        {
            this.WriteEvent(EventId.GetListWithKey_Exit, workingSet, key, hashtable);
        }

        /// <summary>
        /// ID 1106.
        /// </summary>
        [Event(EventId.GetListWithKey_Exception, Level = EventLevel.Verbose,Message = Messages.GetListWithKey.Exception, Keywords = Keywords.Diagnostic)]
        internal void GetListWithKey_Exception(string workingSet, string key, string exception)
        {
            this.WriteEvent(EventId.GetListWithKey_Exception, workingSet, key, exception);
        }

        /// <summary>
        /// ID 1107.
        /// </summary>
        [Event(EventId.GetListWithKey_Info, Level = EventLevel.Verbose,Message = Messages.GetListWithKey.Info, Keywords = Keywords.Diagnostic)]
        internal void GetListWithKey_Info(string workingSet, string key, string message)
        {
            this.WriteEvent(EventId.GetListWithKey_Info, workingSet, key, message);
        }


        /// <summary>
        /// ExportValues occupies 1110–1113 at WorkingSetValueCollectionsBase. The key array is
        /// logged as a single string; a null array becomes "(null)".
        /// </summary>
        [NonEvent]
        internal void ExportValues_Enter(IWorkingSet workingSet, string[] keys)
        {
            this.ExportValues_Enter(
                workingSet.LogString(),
                keys?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The exit carries the requested keys and the exported table, so both the request and the
        /// result appear in one event.
        /// </summary>
        [NonEvent]
        internal void ExportValues_Exit(IWorkingSet workingSet, string[] keys, Hashtable hashtable)
        {
            this.ExportValues_Exit(
                workingSet.LogString(),
                keys?.LogString() ?? ValreVioEventSource.nullValue,
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The key text is kept in the exception event so the failing request can be identified.
        /// </summary>
        [NonEvent]
        internal void ExportValues_Exception(IWorkingSet workingSet, string[] keys, Exception exception)
        {
            this.ExportValues_Exception(
                workingSet.LogString(),
                keys?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void ExportValues_Info(IWorkingSet workingSet, string[] keys, string message)
        {
            this.ExportValues_Info(
                 workingSet.LogString(),
                keys?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1110. The message is "{0}.ExportValues( {1} ) enter.".
        /// </summary>
        [Event(EventId.ExportValues_Enter, Level = EventLevel.Informational, Message = Messages.ExportValues.Enter, Keywords = Keywords.Diagnostic)]
        internal void ExportValues_Enter(string workingSet, string keys)
        {
            this.WriteEvent(EventId.ExportValues_Enter, workingSet,keys);
        }

        /// <summary>
        /// ID 1111. The exported table fills {2}.
        /// </summary>
        [Event(EventId.ExportValues_Exit, Level = EventLevel.Informational, Message = Messages.ExportValues.Exit, Keywords = Keywords.Diagnostic)]
        internal void ExportValues_Exit(string workingSet, string keys, string hashtable)
        {
            this.WriteEvent(EventId.ExportValues_Exit, workingSet, keys, hashtable);
        }

        /// <summary>
        /// ID 1112.
        /// </summary>
        [Event(EventId.ExportValues_Exception, Level = EventLevel.Informational,Message = Messages.ExportValues.Exception, Keywords = Keywords.Diagnostic)]
        internal void ExportValues_Exception(string workingSet, string keys, string exception)
        {
            this.WriteEvent(EventId.ExportValues_Exception, workingSet, keys, exception);
        }

        /// <summary>
        /// ID 1113.
        /// </summary>
        [Event(EventId.ExportValues_Info, Level = EventLevel.Informational,Message = Messages.ExportValues.Info, Keywords = Keywords.Diagnostic)]
        internal void ExportValues_Info(string workingSet, string keys, string message)
        {
            this.WriteEvent(EventId.ExportValues_Info, workingSet, keys, message);
        }


        /// <summary>
        /// ImportValues uses IDs 1114–1117. The incoming Hashtable is formatted on entry; null
        /// becomes "(null)".
        /// </summary>
        [NonEvent]
        internal void ImportValues_Enter(IWorkingSet workingSet, Hashtable values)
        {
            this.ImportValues_Enter(
                workingSet.LogString(),
                values?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table passed on exit is formatted after the import, and Messages.ImportValues.Exit
        /// has no return-value part.
        /// </summary>
        [NonEvent]
        internal void ImportValues_Exit(IWorkingSet workingSet, Hashtable hashtable)
        {
            this.ImportValues_Exit(
                 workingSet.LogString(),
                hashtable?.LogString() ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// The table is formatted as it stands when the failure is reported.
        /// </summary>
        [NonEvent]
        internal void ImportValues_Exception(IWorkingSet workingSet, Hashtable hashtable, Exception exception)
        {
            this.ImportValues_Exception(
                workingSet.LogString(),
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void ImportValues_Info(IWorkingSet workingSet, Hashtable hashtable, string message)
        {
            this.ImportValues_Info(
                workingSet.LogString(),
                hashtable?.LogString() ?? ValreVioEventSource.nullValue,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1114.
        /// </summary>
        [Event(EventId.ImportValues_Enter, Level = EventLevel.Informational, Message = Messages.ImportValues.Enter, Keywords = Keywords.Diagnostic)]
        internal void ImportValues_Enter(string workingSet, string values)
        {
            this.WriteEvent(EventId.ImportValues_Enter, workingSet, values);
        }

        /// <summary>
        /// ID 1115.
        /// </summary>
        [Event(EventId.ImportValues_Exit, Level = EventLevel.Informational, Message = Messages.ImportValues.Exit, Keywords = Keywords.Diagnostic)]
        internal void ImportValues_Exit(string workingSet, string hashtable)
        {
            this.WriteEvent(EventId.ImportValues_Exit, workingSet, hashtable);
        }

        /// <summary>
        /// ID 1116.
        /// </summary>
        [Event(EventId.ImportValues_Exception, Level = EventLevel.Informational,Message = Messages.ImportValues.Exception, Keywords = Keywords.Diagnostic)]
        internal void ImportValues_Exception(string workingSet, string hashtable, string exception)
        {
            this.WriteEvent(EventId.ImportValues_Exception, workingSet, hashtable, exception);
        }

        /// <summary>
        /// ID 1117.
        /// </summary>
        [Event(EventId.ImportValues_Info, Level = EventLevel.Informational,Message = Messages.ImportValues.Info, Keywords = Keywords.Diagnostic)]
        internal void ImportValues_Info(string workingSet, string hashtable, string message)
        {
            this.WriteEvent(EventId.ImportValues_Info, workingSet, hashtable, message);
        }


        /// <summary>
        /// Clear occupies 1120–1123 at WorkingSetClearBase, and ClearAll takes 1124–1127. Clear
        /// carries a scope, while ClearAll carries only the working set.
        /// </summary>
        [NonEvent]
        internal void Clear_Enter(IWorkingSet workingSet, WorkingSetScope scope)
        {
            this.Clear_Enter(
                workingSet.LogString(),
                scope);
        }

        /// <summary>
        /// The exit mirrors enter. Clearing returns nothing to log.
        /// </summary>
        [NonEvent]
        internal void Clear_Exit(IWorkingSet workingSet, WorkingSetScope scope)
        {
            this.Clear_Exit(
                workingSet.LogString(),
                scope);
        }

        /// <summary>
        /// The exception text comes after scope.
        /// </summary>
        [NonEvent]
        internal void Clear_Exception(IWorkingSet workingSet, WorkingSetScope scope, Exception exception)
        {
            this.Clear_Exception(
                workingSet.LogString(),
                scope,
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void Clear_Info(IWorkingSet workingSet, WorkingSetScope scope, string message)
        {
            this.Clear_Info(
                workingSet.LogString(),
                scope,
                message ?? ValreVioEventSource.nullValue);
        }

        /// <summary>
        /// ID 1120. The message "{0}.Clear( {1} ) enter." shows the scope in {1}.
        /// </summary>
        [Event(EventId.Clear_Enter, Level = EventLevel.Informational, Message = Messages.Clear.Enter, Keywords = Keywords.Diagnostic)]
        internal void Clear_Enter(string workingSet, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.Clear_Enter, workingSet, scope);
        }

        /// <summary>
        /// ID 1121.
        /// </summary>
        [Event(EventId.Clear_Exit, Level = EventLevel.Informational, Message = Messages.Clear.Exit, Keywords = Keywords.Diagnostic)]
        internal void Clear_Exit(string workingSet, WorkingSetScope scope)
        {
            this.WriteEvent(EventId.Clear_Exit, workingSet, scope);
        }

        /// <summary>
        /// ID 1122. The exception text fills {2}.
        /// </summary>
        [Event(EventId.Clear_Exception, Level = EventLevel.Informational,Message = Messages.Clear.Exception, Keywords = Keywords.Diagnostic)]
        internal void Clear_Exception(string workingSet, WorkingSetScope scope, string exception)
        {
            this.WriteEvent(EventId.Clear_Exception,  workingSet,scope, exception);
        }

        /// <summary>
        /// ID 1123.
        /// </summary>
        [Event(EventId.Clear_Info, Level = EventLevel.Informational,Message = Messages.Clear.Info, Keywords = Keywords.Diagnostic)]
        internal void Clear_Info(string workingSet, WorkingSetScope scope, string message)
        {
            this.WriteEvent(EventId.Clear_Info, workingSet, scope, message);
        }


        /// <summary>
        /// ClearAll has no arguments besides the working set, so its messages use only {0} and {1}.
        /// </summary>
        [NonEvent]
        internal void ClearAll_Enter(IWorkingSet workingSet)
        {
            this.ClearAll_Enter(workingSet.LogString());
        }

        [NonEvent]
        internal void ClearAll_Exit(IWorkingSet workingSet)
        {
            this.ClearAll_Exit(workingSet.LogString());
        }

        /// <summary>
        /// The exception text is the second and last field.
        /// </summary>
        [NonEvent]
        internal void ClearAll_Exception(IWorkingSet workingSet, Exception exception)
        {
            this.ClearAll_Exception(
                workingSet.LogString(),
                exception.LogString());
        }

        /// <summary>
        /// message receives only the null fallback.
        /// </summary>
        [NonEvent]
        internal void ClearAll_Info(IWorkingSet workingSet, string message)
        {
            this.ClearAll_Info(
                workingSet.LogString(),
                message ?? ValreVioEventSource.nullValue);
        }

        [Event(EventId.ClearAll_Enter, Level = EventLevel.Informational, Message = Messages.ClearAll.Enter, Keywords = Keywords.Diagnostic)]
        internal void ClearAll_Enter(string workingSet)
        {
            this.WriteEvent(EventId.ClearAll_Enter, workingSet);
        }

        [Event(EventId.ClearAll_Exit, Level = EventLevel.Informational, Message = Messages.ClearAll.Exit, Keywords = Keywords.Diagnostic)]
        internal void ClearAll_Exit(string workingSet)
        {
            this.WriteEvent(EventId.ClearAll_Exit, workingSet);
        }

        [Event(EventId.ClearAll_Exception, Level = EventLevel.Informational,Message = Messages.ClearAll.Exception, Keywords = Keywords.Diagnostic)]
        internal void ClearAll_Exception(string workingSet, string exception)
        {
            this.WriteEvent(EventId.ClearAll_Exception, workingSet, exception);
        }

        [Event(EventId.ClearAll_Info, Level = EventLevel.Informational,Message = Messages.ClearAll.Info, Keywords = Keywords.Diagnostic)]
        internal void ClearAll_Info(string workingSet, string message)
        {
            this.WriteEvent(EventId.ClearAll_Info, workingSet, message ?? ValreVioEventSource.nullValue);
        }

        #endregion Infrastructure

        /// <summary>
        /// Sets the ETW messages.
        /// </summary>
        private static class Messages
        {
            /// <summary>
            /// Defines the method enter string constant.
            /// </summary>
            private const string enterSuffix = " enter.";

            /// <summary>
            /// Defines the method exit string constant.
            /// </summary>
            private const string exitSuffix = " exit.";

            /// <summary>
            /// Defines the method returned string constant.
            /// </summary>
            private const string exitReturnedInfix = " exit, return value ";

            /// <summary>
            /// Defines the method threw string constant.
            /// </summary>
            private const string threwInfix = " threw ";

            /// <summary>
            /// Defines the application information string constant.
            /// </summary>
            private const string infoInfix = " information: ";

            /// <summary>
            /// Defines the class scope format string constant.
            /// </summary>
            private const string classScope = "{0}.";

            /// <summary>
            /// Defines the parameter set format string constant.
            /// </summary>
            private const string paramCount0 = "()";

            /// <summary>
            /// Defines the value set format string constant.
            /// </summary>
            private const string valueCount0 = "{1}.";

            /// <summary>
            /// Defines the parameter set format string constant.
            /// </summary>
            private const string paramCount1 = "( {1} )";

            /// <summary>
            /// Defines the value set format string constant.
            /// </summary>
            private const string valueCount1 = "{2}.";

            /// <summary>
            /// Defines the parameter set format string constant.
            /// </summary>
            private const string paramCount2 = "( {1}, {2} )";

            /// <summary>
            /// Defines the value set format string constant.
            /// </summary>
            private const string valueCount2 = "{3}.";

            /// <summary>
            /// Defines the parameter set format string constant.
            /// </summary>
            private const string paramCount3 = "( {1}, {2}, {3} )";

            /// <summary>
            /// Defines the value set format string constant.
            /// </summary>
            private const string valueCount3 = "{4}.";


            /// <summary>
            /// Sets the event messages for the static constructor.
            /// </summary>
            public static class StaticConstructor
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0} static constructor in {1}";

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.StaticConstructor.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.StaticConstructor.prefix + Messages.exitSuffix;
            }

            /// <summary>
            /// Sets the event messages for the constructor.
            /// </summary>
            public static class Constructor
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0} constructor";

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.Constructor.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.Constructor.prefix + Messages.exitSuffix;
            }

            /// <summary>
            /// Sets the event messages for the dispose events.
            /// </summary>
            public static class Dispose
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.Dispose" + Messages.paramCount0;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount0;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.Dispose.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.Dispose.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.Dispose.prefix + Messages.threwInfix + Messages.Dispose.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.Dispose.prefix + Messages.infoInfix + Messages.Dispose.suffix;
            }

            /// <summary>
            /// Sets the event messages for the contains events.
            /// </summary>
            public static class Contains
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.Contains" + Messages.paramCount1;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.Contains.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.Contains.prefix + Messages.exitReturnedInfix + Messages.Contains.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.Contains.prefix + Messages.threwInfix + Messages.Contains.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.Contains.prefix + Messages.infoInfix + Messages.Contains.suffix;
            }

            /// <summary>
            /// Sets the event messages for the contains events.
            /// </summary>
            public static class ContainsInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.Contains" + Messages.paramCount2;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.ContainsInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.ContainsInScope.prefix + Messages.exitReturnedInfix + Messages.ContainsInScope.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.ContainsInScope.prefix + Messages.threwInfix + Messages.ContainsInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.ContainsInScope.prefix + Messages.infoInfix + Messages.ContainsInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the add value events.
            /// </summary>
            public static class AddValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.AddValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.AddValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.AddValue.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.AddValue.prefix + Messages.threwInfix + Messages.AddValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.AddValue.prefix + Messages.infoInfix + Messages.AddValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the add value in scope events.
            /// </summary>
            public static class AddValueInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.AddValue" + Messages.paramCount3;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount3;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.AddValueInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.AddValueInScope.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.AddValueInScope.prefix + " threw " + Messages.AddValueInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.AddValueInScope.prefix + " information: " + Messages.AddValueInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the update value events.
            /// </summary>
            public static class UpdateValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.UpdateValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.UpdateValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.UpdateValue.prefix + Messages.exitReturnedInfix + Messages.UpdateValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.UpdateValue.prefix + Messages.threwInfix + Messages.UpdateValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.UpdateValue.prefix + Messages.infoInfix + Messages.UpdateValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the update value in scope events.
            /// </summary>
            public static class UpdateValueInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.UpdateValue" + Messages.paramCount3;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount3;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.UpdateValueInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.UpdateValueInScope.prefix + Messages.exitReturnedInfix + Messages.UpdateValueInScope.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.UpdateValueInScope.prefix + Messages.threwInfix + Messages.UpdateValueInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.UpdateValueInScope.prefix + Messages.infoInfix + Messages.UpdateValueInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the internal update value events.
            /// </summary>
            public static class InternalUpdateValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.InternalUpdateValue" + Messages.paramCount3;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount3;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.InternalUpdateValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.InternalUpdateValue.prefix + Messages.exitReturnedInfix + Messages.InternalUpdateValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.InternalUpdateValue.prefix + Messages.threwInfix + Messages.InternalUpdateValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.InternalUpdateValue.prefix + Messages.infoInfix + Messages.InternalUpdateValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the set value events.
            /// </summary>
            public static class SetValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.SetValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.SetValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.SetValue.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.SetValue.prefix + Messages.threwInfix + Messages.SetValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.SetValue.prefix + Messages.infoInfix + Messages.SetValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the set value within scope events.
            /// </summary>
            public static class SetValueInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.SetValue" + Messages.paramCount3;

                /// <summary>
                /// Defines the value set format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount3;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.SetValueInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.SetValueInScope.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.SetValueInScope.prefix + Messages.threwInfix + Messages.SetValueInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.SetValueInScope.prefix + Messages.infoInfix + Messages.SetValueInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the get value events.
            /// </summary>
            public static class GetValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.GetValue" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.GetValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.GetValue.prefix + Messages.exitReturnedInfix + Messages.GetValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.GetValue.prefix + Messages.threwInfix + Messages.GetValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.GetValue.prefix + Messages.infoInfix + Messages.GetValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the get value in scope events.
            /// </summary>
            public static class GetValueInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.GetValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.GetValueInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.GetValueInScope.prefix + Messages.exitReturnedInfix + Messages.GetValueInScope.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.GetValueInScope.prefix + Messages.threwInfix + Messages.GetValueInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.GetValueInScope.prefix + Messages.infoInfix + Messages.GetValueInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the internal get value events.
            /// </summary>
            public static class InternalGetValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.InternalGetValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.InternalGetValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.InternalGetValue.prefix + Messages.exitReturnedInfix + Messages.InternalGetValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.InternalGetValue.prefix + Messages.threwInfix + Messages.InternalGetValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.InternalGetValue.prefix + Messages.infoInfix + Messages.InternalGetValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the remove value events.
            /// </summary>
            public static class RemoveValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.RemoveValue" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.RemoveValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.RemoveValue.prefix + Messages.exitReturnedInfix + Messages.RemoveValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.RemoveValue.prefix + Messages.threwInfix + Messages.RemoveValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.RemoveValue.prefix + Messages.infoInfix + Messages.RemoveValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the remove value in scope events.
            /// </summary>
            public static class RemoveValueInScope
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.RemoveValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.RemoveValueInScope.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.RemoveValueInScope.prefix + Messages.exitReturnedInfix + Messages.RemoveValueInScope.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.RemoveValueInScope.prefix + Messages.threwInfix + Messages.RemoveValueInScope.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.RemoveValueInScope.prefix + Messages.infoInfix + Messages.RemoveValueInScope.suffix;
            }

            /// <summary>
            /// Sets the event messages for the internal remove value events.
            /// </summary>
            public static class InternalRemoveValue
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.InternalRemoveValue" + Messages.paramCount2;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount2;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.InternalRemoveValue.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.InternalRemoveValue.prefix + Messages.exitReturnedInfix + Messages.InternalRemoveValue.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.InternalRemoveValue.prefix + Messages.threwInfix + Messages.InternalRemoveValue.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.InternalRemoveValue.prefix + Messages.infoInfix + Messages.InternalRemoveValue.suffix;
            }

            /// <summary>
            /// Sets the event messages for the get list events.
            /// </summary>
            public static class GetList
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.GetList( {1} )";

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = "{2}.";

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.GetList.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.GetList.prefix + Messages.exitReturnedInfix + Messages.GetList.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.GetList.prefix + Messages.threwInfix + Messages.GetList.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.GetList.prefix + Messages.infoInfix + Messages.GetList.suffix;
            }

            /// <summary>
            /// Sets the event messages for the get list with key events.
            /// </summary>
            public static class GetListWithKey
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.GetListWithKey" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.GetListWithKey.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.GetListWithKey.prefix + Messages.exitReturnedInfix + Messages.GetListWithKey.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.GetListWithKey.prefix + Messages.threwInfix + Messages.GetListWithKey.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.GetListWithKey.prefix + Messages.infoInfix + Messages.GetListWithKey.suffix;
            }

            /// <summary>
            /// Sets the event messages for the export values events.
            /// </summary>
            public static class ExportValues
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.ExportValues" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.ExportValues.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.ExportValues.prefix + Messages.exitReturnedInfix + Messages.ExportValues.suffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.ExportValues.prefix + Messages.threwInfix + Messages.ExportValues.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.ExportValues.prefix + Messages.infoInfix + Messages.ExportValues.suffix;
            }

            /// <summary>
            /// Sets the event messages for the import values events.
            /// </summary>
            public static class ImportValues
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.ImportValues" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount1;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.ImportValues.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.ImportValues.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.ImportValues.prefix + Messages.threwInfix + Messages.ImportValues.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.ImportValues.prefix + Messages.infoInfix + Messages.ImportValues.suffix;
            }

            /// <summary>
            /// Sets the event messages for the clear events.
            /// </summary>
            public static class Clear
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.Clear" + Messages.paramCount1;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = "{2}.";

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.Clear.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.Clear.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.Clear.prefix + Messages.threwInfix + Messages.Clear.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.Clear.prefix + Messages.infoInfix + Messages.Clear.suffix;
            }

            /// <summary>
            /// Sets the event messages for the clear all events.
            /// </summary>
            public static class ClearAll
            {
                /// <summary>
                /// Defines the prefix format string constant.
                /// </summary>
                private const string prefix = "{0}.ClearAll" + Messages.paramCount0;

                /// <summary>
                /// Defines the suffix format string constant.
                /// </summary>
                private const string suffix = Messages.valueCount0;

                /// <summary>
                /// Defines the enter format string constant.
                /// </summary>
                public const string Enter = Messages.ClearAll.prefix + Messages.enterSuffix;

                /// <summary>
                /// Defines the exit format string constant.
                /// </summary>
                public const string Exit = Messages.ClearAll.prefix + Messages.exitSuffix;

                /// <summary>
                /// Defines the exception format string constant.
                /// </summary>
                public const string Exception = Messages.ClearAll.prefix + Messages.threwInfix + Messages.ClearAll.suffix;

                /// <summary>
                /// Defines the info format string constant.
                /// </summary>
                public const string Info = Messages.ClearAll.prefix + Messages.infoInfix + Messages.ClearAll.suffix;
            }
        }
    }
}
