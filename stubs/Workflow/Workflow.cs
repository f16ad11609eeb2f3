// Stands in for System.Workflow (the workflow foundation of .NET 3.x) for the EasyBox workflow action: the members the action calls,
// and WorkflowEngine, a plain engine that runs one activity as a workflow host would. Mono ships these assemblies with no types.
using System;
using System.Collections.Generic;

namespace System.Workflow.ComponentModel
{
	public enum ActivityExecutionStatus
	{
		Initialized,
		Executing,
		Canceling,
		Closed,
		Compensating,
		Faulting
	}

	/// <summary>A property of an activity, bound by the workflow or set in code.</summary>
	public sealed class DependencyProperty
	{
		private DependencyProperty(string name, Type propertyType, Type ownerType)
		{
			Name = name;
			PropertyType = propertyType;
			OwnerType = ownerType;
		}

		public string Name { get; private set; }
		public Type PropertyType { get; private set; }
		public Type OwnerType { get; private set; }

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
		{
			return new DependencyProperty(name, propertyType, ownerType);
		}
	}

	/// <summary>Holds the values of its dependency properties; an unset property reads as null.</summary>
	public abstract class DependencyObject
	{
		private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

		public object GetValue(DependencyProperty dependencyProperty)
		{
			object value;
			return _values.TryGetValue(dependencyProperty, out value) ? value : null;
		}

		public void SetValue(DependencyProperty dependencyProperty, object value)
		{
			_values[dependencyProperty] = value;
		}
	}

	/// <summary>The context an activity runs in.</summary>
	public sealed class ActivityExecutionContext
	{
		internal ActivityExecutionContext(Activity activity)
		{
			Activity = activity;
		}

		public Activity Activity { get; private set; }
	}

	public class Activity : DependencyObject
	{
		/// <summary>The id of the workflow instance the activity runs in.</summary>
		protected Guid WorkflowInstanceId { get; private set; }

		/// <summary>Does the activity's work; the status it returns ends its run.</summary>
		protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			return ActivityExecutionStatus.Closed;
		}

		internal ActivityExecutionStatus Run(Guid workflowInstanceId)
		{
			WorkflowInstanceId = workflowInstanceId;
			try
			{
				return Execute(new ActivityExecutionContext(this));
			}
			catch (Exception)
			{
				// As the runtime does, an activity whose Execute throws is faulted.
				return ActivityExecutionStatus.Faulting;
			}
		}
	}
}

namespace System.Workflow.Runtime
{
	using System.Workflow.ComponentModel;

	/// <summary>Not a member of the workflow foundation: the stand-in's engine, which runs one bound activity as a new workflow instance.</summary>
	public static class WorkflowEngine
	{
		public static ActivityExecutionStatus Run(Activity activity)
		{
			return activity.Run(Guid.NewGuid());
		}
	}
}

// Namespaces the callers name in using directives only.
namespace System.Workflow.ComponentModel.Compiler
{
	internal static class NamespaceMarker
	{
	}
}

namespace System.Workflow.ComponentModel.Serialization
{
	internal static class NamespaceMarker
	{
	}
}

namespace System.Workflow.ComponentModel.Design
{
	internal static class NamespaceMarker
	{
	}
}

namespace System.Workflow.Activities
{
	internal static class NamespaceMarker
	{
	}
}

namespace System.Workflow.Activities.Rules
{
	internal static class NamespaceMarker
	{
	}
}
