// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: lists, their items and the collections of both.
using System;
using System.Collections;
using System.Linq;

namespace Microsoft.SharePoint
{
	public class SPListCollection : IEnumerable
	{
		private readonly SPWeb web;

		internal SPListCollection(SPWeb web)
		{
			this.web = web;
		}

		/// <exception cref="ArgumentException">The web has no list of that id.</exception>
		public SPList this[Guid id]
		{
			get
			{
				ListData list;
				lock (FarmData.Sync)
					list = web.Data.Lists.FirstOrDefault(l => l.Id == id);
				if (list == null)
					throw new ArgumentException("The list " + id + " does not exist in the web " + web.Url + ".", "id");
				return new SPList(web, list);
			}
		}

		/// <exception cref="ArgumentException">The web has no list of that title.</exception>
		public SPList this[string title]
		{
			get
			{
				SPList list = TryGetList(title);
				if (list == null)
					throw new ArgumentException("The list \"" + title + "\" does not exist in the web " + web.Url + ".", "title");
				return list;
			}
		}

		/// <summary>The list of that title, or null when the web has none.</summary>
		public SPList TryGetList(string title)
		{
			ListData list;
			lock (FarmData.Sync)
				list = web.Data.Lists.FirstOrDefault(l => string.Equals(l.Title, title, StringComparison.OrdinalIgnoreCase));
			return list == null ? null : new SPList(web, list);
		}

		public int Count
		{
			get
			{
				lock (FarmData.Sync)
					return web.Data.Lists.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			ListData[] lists;
			lock (FarmData.Sync)
				lists = web.Data.Lists.ToArray();
			return lists.Select(l => new SPList(web, l)).GetEnumerator();
		}
	}

	public class SPList
	{
		private readonly SPWeb web;
		private readonly ListData data;

		internal SPList(SPWeb web, ListData data)
		{
			this.web = web;
			this.data = data;
		}

		internal ListData Data
		{
			get { return data; }
		}

		public Guid ID
		{
			get { return data.Id; }
		}

		public string Title
		{
			get { return data.Title; }
		}

		public int ItemCount
		{
			get
			{
				lock (FarmData.Sync)
					return data.Items.Count;
			}
		}

		public SPListItemCollection Items
		{
			get { return new SPListItemCollection(this); }
		}

		/// <exception cref="ArgumentException">The list has no item of that id.</exception>
		public SPListItem GetItemById(int id)
		{
			ItemData item;
			lock (FarmData.Sync)
				item = data.Items.FirstOrDefault(i => i.Id == id);
			if (item == null)
				throw new ArgumentException("Item does not exist: the list \"" + data.Title + "\" has no item " + id + ".", "id");
			return new SPListItem(this, item);
		}

		/// <exception cref="ArgumentException">The list has no item of that unique id.</exception>
		public SPListItem GetItemByUniqueId(Guid uniqueId)
		{
			ItemData item;
			lock (FarmData.Sync)
				item = data.Items.FirstOrDefault(i => i.UniqueId == uniqueId);
			if (item == null)
				throw new ArgumentException("Item does not exist: the list \"" + data.Title + "\" has no item " + uniqueId + ".", "uniqueId");
			return new SPListItem(this, item);
		}

		/// <summary>Removes the list from its web for the rest of the process.</summary>
		public void Delete()
		{
			lock (FarmData.Sync)
				data.Web.Lists.Remove(data);
		}
	}

	public class SPListItemCollection : IEnumerable
	{
		private readonly SPList list;

		internal SPListItemCollection(SPList list)
		{
			this.list = list;
		}

		public SPListItem this[int index]
		{
			get
			{
				lock (FarmData.Sync)
					return new SPListItem(list, list.Data.Items[index]);
			}
		}

		public int Count
		{
			get
			{
				lock (FarmData.Sync)
					return list.Data.Items.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			ItemData[] items;
			lock (FarmData.Sync)
				items = list.Data.Items.ToArray();
			return items.Select(i => new SPListItem(list, i)).GetEnumerator();
		}
	}

	public class SPListItem
	{
		private readonly SPList list;
		private readonly ItemData data;

		internal SPListItem(SPList list, ItemData data)
		{
			this.list = list;
			this.data = data;
		}

		public int ID
		{
			get { return data.Id; }
		}

		public Guid UniqueId
		{
			get { return data.UniqueId; }
		}

		public string Name
		{
			get { return data.Name; }
		}

		public string DisplayName
		{
			get { return data.DisplayName; }
		}

		/// <summary>Removes the item from its list for the rest of the process.</summary>
		public void Delete()
		{
			lock (FarmData.Sync)
				list.Data.Items.Remove(data);
		}
	}
}
