// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: users, groups and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SharePoint
{
	public class SPUser
	{
		private readonly UserData data;

		internal SPUser(UserData data)
		{
			this.data = data;
		}

		public string LoginName
		{
			get { return data.LoginName; }
		}

		/// <summary>
		/// Read-only in this stub. SharePoint's SPUser lets Name and Email be set, and saves them
		/// with Update.
		/// </summary>
		public string Name
		{
			get { return data.Name; }
		}

		public string Email
		{
			get { return data.Email; }
		}
	}

	public class SPUserCollection : IEnumerable
	{
		private readonly List<UserData> users;

		internal SPUserCollection(List<UserData> users)
		{
			this.users = users;
		}

		/// <exception cref="SPException">No user of the collection has that login name.</exception>
		public SPUser this[string loginName]
		{
			get
			{
				UserData user = users.FirstOrDefault(u => string.Equals(u.LoginName, loginName, StringComparison.OrdinalIgnoreCase));
				if (user == null)
					throw new SPException("User cannot be found: " + loginName);
				return new SPUser(user);
			}
		}

		public int Count
		{
			get { return users.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return users.Select(u => new SPUser(u)).GetEnumerator();
		}
	}

	public class SPGroup
	{
		private readonly GroupData data;

		internal SPGroup(GroupData data)
		{
			this.data = data;
		}

		public string Name
		{
			get { return data.Name; }
		}

		public SPUserCollection Users
		{
			get { return new SPUserCollection(data.Users); }
		}
	}

	public class SPGroupCollection : IEnumerable
	{
		private readonly List<GroupData> groups;

		internal SPGroupCollection(List<GroupData> groups)
		{
			this.groups = groups;
		}

		/// <exception cref="SPException">No group of the collection has that name.</exception>
		public SPGroup this[string name]
		{
			get
			{
				GroupData group = groups.FirstOrDefault(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase));
				if (group == null)
					throw new SPException("Group cannot be found: " + name);
				return new SPGroup(group);
			}
		}

		public int Count
		{
			get { return groups.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return groups.Select(g => new SPGroup(g)).GetEnumerator();
		}
	}

	public class SPException : Exception
	{
		public SPException(string message) : base(message)
		{
		}
	}
}
