using System;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using SOLRAZO.EasyBox.SPCommon;

namespace SOLRAZO.EasyBox.SP2010.Features
{
    /// <summary>
    /// A feature event receiver that will remove the webpart file from the web part gallery.
    /// </summary>
    /// <remarks>
    /// The GUID should match the one assigned to the event receiver
    /// </remarks>
    [Guid("fc1bb4f2-e030-4274-9de8-be50f1bc3dbe")]
    public class EasyBoxWebPartsEventReceiver : SPFeatureReceiver
    {
        /// <summary>
        /// Deactivate the feature, removing webpart file from the web part gallery.
        /// </summary>
        /// <param name="properties">The <see cref="SPFeatureReceiverProperties"/> that contains the props.</param>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            // A direct cast, so it throws InvalidCastException unless the feature is scoped to a
            // site collection.
            using (SPSite site = (SPSite)properties.Feature.Parent)
            {
                using (SPWeb web = site.OpenWeb())
                {
                    // The string indexer looks the list up by title and throws when no list has
                    // that title.
                    SPList gallery = web.Lists["Web Part Gallery"];

                    // Loop on the existing items from the end back to the beginning deleting if it is the EasyBox webpart.
                    for (int i = gallery.ItemCount - 1; i >= 0; i--)
                    {
                        // Going backwards means a deletion never shifts an item that has not been
                        // visited yet.
                        if (gallery.Items[i].Name == "EasyBox.webpart")
                        {
                            gallery.Items[i].Delete();
                        }
                    }
                }
            }
            base.FeatureDeactivating(properties);
        }
    }
}
