using System;
using System.Globalization;
using System.Xml.Serialization;
using Sage.Diagnostics;
using Sage.Messaging;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Collections;
using System.Collections.Specialized;

namespace Sage.AOF
{

    /// <summary>
    /// Defines a delegate to be called to notify the host that an error occurred while executing
    /// the agent.
    /// </summary>
    public delegate void OnActivateErrorEventHandler(object sender, OnAgentErrorEventArgs e);

    /// <summary>
    /// Defines a delegate to be called to notify the host that the agent is about to begin
    /// execution.
    /// </summary>
    public delegate void ActivatingAgentEventHandler(object sender, ActivatingAgentEventArgs e);

    /// <summary>
    /// Defines a delegate to be called to notify the host that the agent has completed execution.
    /// </summary>
    public delegate void AgentActivatedEventHandler(object sender, AgentActivatedEventArgs e);

    /// <summary>
    /// Provides a base class for implementing agents.
    /// </summary>
    public abstract class Agent : IAgent, IComponent, IDisposable, IMessageTargetWithReturn
    {
        // The WorkingSet from the last Execute that was executed.

        private WorkingSet _workingSet;

        // The name of this agent
        private string _instanceName;

        // The site at which this component resides.
        private ISite _site;

        /// <summary>
        /// Provides the concrete implementation that must be executed by an agent when it is called 
        /// to execute.
        /// </summary>
        protected abstract void OnActivate();

        // used for glancing at the targets and remove them, instead of having a peek into MessageBoardImpl.
        private Hashtable _ScopeToTargets = new Hashtable();

        /// <summary>
        /// Protected constructor so only subclasses can use it.
        /// </summary>
        protected Agent()
        {
            // One list per scope records every target name this agent registers, so Dispose can
            // remove them from the matching message board. AddMessageTargets casts the entry for
            // whatever scope it meets, so each scope it uses needs a list here.
            _ScopeToTargets.Add(WorkingSetScope.Local, new StringCollection());
            _ScopeToTargets.Add(WorkingSetScope.AppDomain, new StringCollection());
            _ScopeToTargets.Add(WorkingSetScope.Machine, new StringCollection());

            //Initialize the Instance Name to the type name
            _instanceName = GetType().Name;
        }
        /// <summary>
        /// The name of the agent (this name is used to identify agents in the AgentMode class so it should be unique)
        /// </summary>
        /// <value>The name of the agent.</value>
        [
        XmlAttribute,
        Category("Agent Properties"),
        Description("The unique name for this agent")
        ]
        public string InstanceName
        {
            get { return _instanceName; }
            // Null or empty falls back to the runtime type name, so the name is never empty. For a
            // subclass named MyAgent, setting "" yields "MyAgent".
            set
            {
                //If a blank or null value is set assign it the type name.
                if (value == null || value.Length == 0)
                {
                    _instanceName = GetType().Name;
                }
                else
                {
                    _instanceName = value;
                }
            }
        }

        /// <summary>
        /// Gets <see cref="Sage.AOF.WorkingSet"/> from the last call to Activate, Agents implement this
        /// so that Activate does not need to be overridden.
        /// </summary>
        protected WorkingSet workingSet
        {
            // Null until Activate is first called. After that it holds the working set from the
            // most recent call, even if that call failed.
            get { return _workingSet; }
        }

        /// <summary>
        /// Represents the method that will handle the OnBeforeActivate event
        /// </summary>
        public event ActivatingAgentEventHandler Activating;

        /// <summary>
        /// Represents the method that will handle the OnAfterActivate event
        /// </summary>
        public event AgentActivatedEventHandler Activated;

        /// <summary>
        /// Represents the method that will handle the OnActivateError event
        /// </summary>
        public event OnActivateErrorEventHandler ActivationError;

        /// <summary>
        /// Performs validation then calls OnActivate which should be overridden by each individual agent.
        /// </summary>
        /// <param name="workingSet">
        /// The <see cref="Sage.AOF.WorkingSet"/> contains all shared data
        /// between agents in a suite.
        /// </param>
        public void Activate(WorkingSet workingSet)
        {
            // The argument is checked before it is stored, so a null argument throws and keeps the
            // working set from an earlier call.
            ArgumentValidator.ValidateNonNullReference(workingSet, "WorkingSet", GetType().Name);
            _workingSet = workingSet;

            // Records the current step, so the wrapped exception names where activation failed.
            // For example, it names "ValidateOutputs" when a declared output is missing after
            // OnActivate.
            string whereAreWe = String.Empty;
            try
            {
                whereAreWe = "OnBeforeActivate";
                // When a handler cancels, none of the later steps run and Activate returns
                // normally.
                if (OnBeforeActivate())
                {
                    // Order matters. Inputs are checked before anything runs. Targets are
                    // registered before OnActivate, so they already exist while it runs. Outputs
                    // are checked only after OnActivate has had its chance to write them.
                    whereAreWe = "ValidateInputs";
                    ValidateInputs();

                    whereAreWe = "AddMessageTargets";
                    AddMessageTargets();

                    whereAreWe = "OnActivate";
                    OnActivate();

                    whereAreWe = "ValidateOutputs";
                    ValidateOutputs();

                    whereAreWe = "OnAfterActivate";
                    OnAfterActivate();
                }
            }
            catch (Exception error)
            {
                // A handler that sets ErrorHandled swallows the exception entirely. Otherwise the
                // exception is wrapped with the failing step and type name, logged, and rethrown.
                if (!HandleActivationError(error))
                {

                    // Create a descriptive message
                    string message = string.Format(CultureInfo.CurrentCulture, AOFResources.ActivationErrorMessage, whereAreWe, GetType().Name);
                    // The instance name is appended only when it differs from the type name, e.g.
                    // "...executing MyAgent.(Billing)" for an instance named Billing.
                    if (GetType().Name != InstanceName)
                    {
                        message += string.Format(CultureInfo.CurrentCulture, "({0})", InstanceName);
                    }
                    // The original exception is kept as InnerException. Callers receive a plain
                    // Exception and must look inside it for the real type.
                    Exception ex = new Exception(message, error);
                    //Log to the EventLog
                    EventLogger.LogException(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns true when no handler is attached. All handlers share one args object, so the
        /// result is whatever CancelActivate holds after the last handler ran.
        /// </summary>
        private bool OnBeforeActivate()
        {
            bool activateNow = true;

            if (Activating != null)
            {
                ActivatingAgentEventArgs e = new ActivatingAgentEventArgs(workingSet);
                Activating(this, e);
                activateNow = !e.CancelActivate;
            }
            return activateNow;
        }


        private void OnAfterActivate()
        {

            if (Activated != null)
            {
                Activated(this, new AgentActivatedEventArgs(workingSet));
            }
        }

        /// <summary>
        /// Returns false when no handler is attached, so Activate always wraps and rethrows the
        /// error in that case.
        /// </summary>
        private bool HandleActivationError(Exception error)
        {
            bool errorHandled = false;

            if (ActivationError != null)
            {
                OnAgentErrorEventArgs e = new OnAgentErrorEventArgs(error, workingSet);
                ActivationError(this, e);
                errorHandled = e.ErrorHandled;
            }

            return errorHandled;
        }

        #region ValidateWorkingSet Methods

        /// <summary>
        /// Validates that the <see cref="Sage.AOF.WorkingSet"/> contains the required value.
        /// </summary>
        protected void ValidateWorkingSetContents(string key, string type)
        {
            // Throws ArgumentException, logged first and using key as the parameter name, in two
            // cases: the key is absent, or the stored value's type matches type neither by its
            // class chain nor by interface.
            string message;
            // Check that the data is in the WorkingSet
            if (!_workingSet.Contains(key))
            {
                message = string.Format(CultureInfo.CurrentCulture,
                                        StringTable.GetString("RequiredValueNotInWorkingSetFormat"), key, GetType().Name);
                EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
                throw new ArgumentException(message, key);
            }

            // Check the data type
            object workingSetObject = _workingSet.GetValue(key);

            // The value's own type and its base classes are compared by full name first.
            // Interfaces are tried only if that fails.
            if (!WalkTypeMatch(workingSetObject.GetType(), type))
            {
                if (workingSetObject.GetType().GetInterface(type) == null)
                {
                    message = string.Format(CultureInfo.CurrentCulture,
                                            StringTable.GetString("WrongValueTypeInWorkingSetFormat"), key, workingSetObject.GetType().FullName,
                                            type, GetType().Name);
                    EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
                    throw new ArgumentException(message, key);
                }
            }
        }

        /// <summary>
        /// This method is a mutant hybrid of reflection and recursion.
        /// The process is to recurse the class hierarchy looking for a name match between the parameters.
        /// I use reflection to get the base type of the testType (deriving implementation) and recurse the
        /// test until we bottom out and return false because of a null or no type name match.
        /// </summary>
        /// <param name="testType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected bool WalkTypeMatch(Type testType, string type)
        {
            // Recursion ends after object, whose BaseType is null. The comparison is an exact,
            // case-sensitive match on FullName, so "string" never matches System.String.
            if (testType == null)
            {
                return false;
            }

            return testType.FullName == type || WalkTypeMatch(testType.BaseType, type);
        }


        /// <summary>
        /// Look for AgentInput attributes and validate.
        /// </summary>
        protected void ValidateInputs()
        {
            // Inherited attributes are included. AgentInputAttribute does not allow multiples, so
            // at most one is found; with none, nothing is checked.
            object[] attr = GetType().GetCustomAttributes(typeof(AgentInputAttribute), true);

            if (attr != null && attr.Length == 1)
            {
                Hashtable inputTypes = ((AgentInputAttribute)attr[0]).NamesAndTypes;

                foreach (object key in inputTypes.Keys)
                {
                    ValidateWorkingSetContents(key.ToString(), inputTypes[key].ToString());
                }
            }
        }

        /// <summary>
        /// Look for AgentOutput attributes and validate.
        /// </summary>
        protected void ValidateOutputs()
        {
            // Same rules as ValidateInputs, run after OnActivate. Every declared output must be
            // present with its declared type once the agent finishes.
            object[] attr = GetType().GetCustomAttributes(typeof(AgentOutputAttribute), true);

            if (attr != null && attr.Length == 1)
            {
                Hashtable outputTypes = ((AgentOutputAttribute)attr[0]).NamesAndTypes;

                foreach (object key in outputTypes.Keys)
                {
                    ValidateWorkingSetContents(key.ToString(), outputTypes[key].ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Look for AgentTarget attribute and add message target.
        /// </summary>
        protected void AddMessageTargets()
        {
            // AgentTargetsAttribute allows multiples, so every instance found is processed,
            // inherited ones included.
            object[] attr = GetType().GetCustomAttributes(typeof(AgentTargetsAttribute), true);

            if (attr != null)
            {
                foreach (object att in attr)
                {
                    AgentTargetsAttribute targetsAttribute = att as AgentTargetsAttribute;

                    foreach (string target in targetsAttribute.TargetList)
                    {
                        WorkingSetScope scope = targetsAttribute.Scope;

                        // A TaskSession's own scope takes precedence over the scope declared on
                        // the attribute.
                        if (workingSet is TaskSession)
                        {
                            scope = ((TaskSession) workingSet).Scope;
                        }

                        // Each name is recorded per scope alongside the board registration, so
                        // Dispose removes exactly these names.
                        _workingSet.MessageBoard(scope).TargetCache.AddRunningTarget(target, this);
                        ((StringCollection)_ScopeToTargets[scope]).Add(target);

                        // Each target name must match an instance method on this type, public or
                        // non-public. Otherwise InvalidOperationException is thrown.
                        if (GetType().GetMethod(target, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
                        {
                            throw new InvalidOperationException(String.Format(Thread.CurrentThread.CurrentCulture,
                                                               StringTable.GetString("UnableToFindMessageTargetFormat"),
                                                               target));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Represents the method that will handle the OnDisposed event
        /// </summary>
        public event EventHandler Disposed;

        #region Component Members

        /// <summary>
        /// Get or Set the <see cref="System.ComponentModel.ISite"/> for this Agent.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
         XmlIgnore]
        public ISite Site
        {
            get { return _site; }
            set { _site = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release resources.
        /// </summary>
        public void Dispose()
        {
            // Remove the targets from the MessageBoards they are applicable to
            foreach (WorkingSetScope scope in _ScopeToTargets.Keys)
            {
                // These lists are filled only during activation, so for an agent that was never
                // activated this loop never touches the working set.
                StringCollection strCol = _ScopeToTargets[scope] as StringCollection;
                foreach (string target in strCol)
                {
                    workingSet.MessageBoard(scope).TargetCache.RemoveRunningTarget(target, this);
                }
            }

            // Raised after targets are removed and before subclass cleanup in Dispose(bool).
            if (Disposed != null)
            {
                Disposed(this, new EventArgs());
            }

            Dispose(true);
            // Keeps a subclass finalizer, such as the one in CompositeAgent, from running
            // Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// A sub-class should implement this method to clean up resources like sub-agents.
        /// </summary>
        /// <param name="disposing"><b>true</b> indicates a normal disposal, <b>false</b> indicates
        /// a finalizer-based disposal, in which case you should not touch other objects that are referenced.</param>
        /// <remarks>
        /// <para>
        /// If this code was run to finalize this Agent (it's being garbage collected),
        /// then <paramref name="disposing"/> will be false.
        /// </para>
        /// <para>
        /// Sub-classes should implement this in the standard .NET dispose pattern:
        ///</para>
        /// <code>
        /// protected override void Dispose(bool disposing)
        /// {
        ///     if(disposing)
        ///     {
        ///         // Free managed objects
        ///     }
        /// 
        ///     // Free unmanaged objects
        /// }
        /// </code>
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            //
            // nothing to do, sub classes can implement this method
            //
        }

        #endregion

        #region IMessageTargetWithReturn Members
        /// <summary>
        /// This method is invoked through reflection to execute commands
        /// </summary>
        /// <param name="xmlTypeDescriptor"></param>
        /// <param name="argument">
        /// Additional out-of-band values that may be required by a command. Should be null when not needed by a <see cref="System.Messaging.IMessageTarget"/>.
        /// </param>
        /// <returns></returns>
        string Sage.Messaging.IMessageTargetWithReturn.ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            // A null or empty result is replaced with a success response, so callers always get
            // XML back. This includes results from targets whose return type is not string.
            string messageResults = InvokeCommand(xmlTypeDescriptor, argument);
            if (messageResults == null || messageResults.Length == 0)
            {
                messageResults = new Sage.Messaging.SuccessResponse().Xml;
            }

            return messageResults;
        }
        #endregion

        private string InvokeCommand(string xmlTypeDescriptor, object argument)
        {
            // The message id is used directly as the method name. The lookup is case-sensitive and
            // includes non-public methods.
            IMessageTypeDescriptorReader reader = new MessageTypeDescriptorReader(xmlTypeDescriptor);
            string commandId = reader.MessageId;

            string messageResults = "";
            MethodInfo targetMethod = GetType().GetMethod(commandId, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (targetMethod != null)
            {
                ParameterInfo[] paramCollection = targetMethod.GetParameters();

                // Target methods take (IMessageTypeDescriptorReader, object); the second
                // parameter's type is not checked. A signature mismatch comes back as an error
                // response rather than an exception.
                if (paramCollection.Length != 2) // if not exactly 2 params (reader and argument)
                {
                    messageResults = new Sage.Messaging.ErrorResponse(commandId, new ArgumentException(StringTable.GetString("MessagingParamCountMismatch"), "xmlTypeDescriptor")).Xml;
                }
                else if (paramCollection.Length == 2 && paramCollection[0].ParameterType != typeof(Sage.Messaging.IMessageTypeDescriptorReader)) // if no Reader param 
                {
                    messageResults = new Sage.Messaging.ErrorResponse(commandId, new ArgumentException(StringTable.GetString("MessagingInvalidReaderParam"), "xmlTypeDescriptor")).Xml;
                }
                else
                {
                    // Only a string return value is passed back; any other return value is
                    // discarded.
                    if (targetMethod.ReturnType == typeof(string))
                    {
                        // Exceptions thrown by the target surface wrapped in
                        // TargetInvocationException. They are not turned into error responses.
                        messageResults = (string)targetMethod.Invoke(this, new object[] { reader, argument });
                    }
                    else
                    {
                        targetMethod.Invoke(this, new object[] { reader, argument });
                    }
                }
            }
            else
            {
                // No method matches this id, so an InvalidCommand error response is returned.
                messageResults = new Sage.Messaging.ErrorResponse(commandId, new ArgumentException(StringTable.GetString("InvalidCommand"), "xmlTypeDescriptor")).Xml;
            }

            return messageResults;
        }
    }
}
