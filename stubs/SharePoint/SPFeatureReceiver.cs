// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: features and their receivers.
namespace Microsoft.SharePoint
{
	public abstract class SPFeatureReceiver
	{
		public virtual void FeatureActivated(SPFeatureReceiverProperties properties)
		{
		}

		public virtual void FeatureDeactivating(SPFeatureReceiverProperties properties)
		{
		}

		public virtual void FeatureInstalled(SPFeatureReceiverProperties properties)
		{
		}

		public virtual void FeatureUninstalling(SPFeatureReceiverProperties properties)
		{
		}
	}

	/// <summary>What a receiver is told; a host program makes one to activate or deactivate a feature itself.</summary>
	public class SPFeatureReceiverProperties
	{
		public SPFeatureReceiverProperties(SPFeature feature)
		{
			Feature = feature;
		}

		public SPFeature Feature { get; private set; }
	}

	public class SPFeature
	{
		/// <param name="parent">The SPWeb, SPSite or SPWebApplication the feature is activated on, after its scope.</param>
		public SPFeature(object parent)
		{
			Parent = parent;
		}

		public object Parent { get; private set; }
	}
}
