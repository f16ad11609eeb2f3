namespace SOLRAZO.EasyBox.Workflow
{
    using System;
    using System.Collections;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint.Workflow;
    using Microsoft.SharePoint.WorkflowActions;
    using SOLRAZO.EasyBox.SPCommon;

    /// <summary>
    /// Class SendSecureMessageAction.
    /// </summary>
    public class SendSecureMessageAction : Activity
    {
        #region Properties

        /// <summary>
        /// The __ context property
        /// </summary>
        public static DependencyProperty __ContextProperty = DependencyProperty.Register("__Context", typeof(WorkflowContext), typeof(SendSecureMessageAction));

        /// <summary>
        /// The to property
        /// </summary>
        public static DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(ArrayList), typeof(SendSecureMessageAction));

        /// <summary>
        /// The cc property
        /// </summary>
        public static DependencyProperty CcProperty = DependencyProperty.Register("Cc", typeof(ArrayList), typeof(SendSecureMessageAction));

        /// <summary>
        /// The BCC property
        /// </summary>
        public static DependencyProperty BccProperty = DependencyProperty.Register("Bcc", typeof(ArrayList), typeof(SendSecureMessageAction));

        /// <summary>
        /// The subject property
        /// </summary>
        public static DependencyProperty SubjectProperty = DependencyProperty.Register("Subject", typeof(string), typeof(SendSecureMessageAction));

        /// <summary>
        /// The body property
        /// </summary>
        public static DependencyProperty BodyProperty = DependencyProperty.Register("Body", typeof(string), typeof(SendSecureMessageAction));

        /// <summary>
        /// Gets or sets the _context.
        /// </summary>
        /// <value>
        /// The _context.
        /// </value>
        public WorkflowContext __Context
        {
            get
            {
                // The context is bound by the workflow designer; returns null when nothing was
                // bound, and recipient resolution reads its Web and Site.
                return ((WorkflowContext)(base.GetValue(SendSecureMessageAction.__ContextProperty)));
            }

            set
            {
                base.SetValue(SendSecureMessageAction.__ContextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the to.
        /// </summary>
        /// <value>
        /// The to.
        /// </value>
        public ArrayList To
        {
            get
            {
                // The "as" cast yields null for an unbound or non-list value; GetPrincipals then
                // returns an empty recipient array instead of failing.
                return base.GetValue(SendSecureMessageAction.ToProperty) as ArrayList;
            }

            set
            {
                base.SetValue(SendSecureMessageAction.ToProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the cc.
        /// </summary>
        /// <value>
        /// The cc.
        /// </value>
        public ArrayList Cc
        {
            get
            {
                return base.GetValue(SendSecureMessageAction.CcProperty) as ArrayList;
            }

            set
            {
                base.SetValue(SendSecureMessageAction.CcProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BCC.
        /// </summary>
        /// <value>
        /// The BCC.
        /// </value>
        public ArrayList Bcc
        {
            get
            {
                return base.GetValue(SendSecureMessageAction.BccProperty) as ArrayList;
            }

            set
            {
                base.SetValue(SendSecureMessageAction.BccProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        /// <value>
        /// The subject.
        /// </value>
        public string Subject
        {
            get
            {
                // ToString on the stored value throws NullReferenceException when Subject was
                // never set, so an unbound subject faults the activity.
                return base.GetValue(SendSecureMessageAction.SubjectProperty).ToString();
            }

            set
            {
                base.SetValue(SendSecureMessageAction.SubjectProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public string Body
        {
            get
            {
                // Same rule as Subject: an unbound body throws here, and the exception surfaces
                // through Execute as Faulting.
                return base.GetValue(SendSecureMessageAction.BodyProperty).ToString();
            }

            set
            {
                base.SetValue(SendSecureMessageAction.BodyProperty, value);
            }
        }        

        /// <summary>
        /// Gets or sets the execution context.
        /// </summary>
        /// <value>
        /// The execution context.
        /// </value>
        public ActivityExecutionContext ExecutionContext { get; set; }
        
        /// <summary>
        /// Gets or sets the workflow id.
        /// </summary>
        /// <value>
        /// The workflow id.
        /// </value>
        public Guid WorkflowId { get; set; }
        #endregion
        #region Functions

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>Closed when executed; an exception is rethrown to the runtime.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                // Stored before the executor is built, since it reads this activity's properties.
                ExecutionContext = executionContext;
                // Copied from the running instance so its id is available alongside the execution
                // context.
                WorkflowId = this.WorkflowInstanceId;

                ActionExecutor action = new ActionExecutor(this);
                // ActionExecutor catches and logs its own service failures, so errors there still
                // end in Closed; only exceptions escaping it reach the catch below.
                action.Execute();
            }
            catch (Exception ex)
            {
                LoggingService.TraceInformation("Workflows", ex.Message);
                // Rethrowing hands the error to the workflow runtime's fault handling after the
                // message is traced.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion
    }
}
