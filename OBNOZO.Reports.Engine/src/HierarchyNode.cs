/*
 * Models a tree of nodes, some flagged as packages, and derives filter strings from it by
 * recursion over Items. BuildPackageNameFilter gives each package node a ",Name," filter and
 * copies it to every descendant, while a non-package node concatenates the filters of its direct
 * package children. DependencyTypeFilter joins the distinct strings added to the nodes of the
 * subtree. Every node reached must have a non-null Items list, because the recursions enumerate it
 * without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{

	public class HierarchyNode
	{
		private List<string> _ListPackagesWithNotifications;
		public HierarchyNode()
		{
			_ListPackagesWithNotifications = new List<string>();
		}

		bool _IsPackage;
		public bool IsPackage
		{
			get { return _IsPackage; }
			set { _IsPackage = value; }
		}

		string _Name;
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		string _Type;
		public string Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		string _ItemType;
		public string ItemType
		{
			get
			{
				return _ItemType;
			}
			set
			{
				_ItemType = value;
			}
		}

		string _ID;
		public string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		int _Incoming;
		public int Incoming
		{
			get { return _Incoming; }
			set { _Incoming = value; }
		}

		int _Outgoing;
		public int Outgoing
		{
			get { return _Outgoing; }
			set { _Outgoing = value; }
		}

		string _PackageNameFilter;
		public string PackageNameFilter
		{
			get { return _PackageNameFilter; }
			set { _PackageNameFilter = value; }
		}

		string _SeverityFilter;
		public string SeverityFilter
		{
			get { return _SeverityFilter; }
			set { _SeverityFilter = value; }
		}

		string _ElementTypeFilter;
		public string ElementTypeFilter
		{
			get { return _ElementTypeFilter; }
			set { _ElementTypeFilter = value; }
		}

		/// <summary>
		/// Duplicates are removed in first-seen order, children before the node's own values, and
		/// the rest is joined with no separator; example: a child holding "A","B" and own values
		/// "B","C" give "ABC".
		/// </summary>
		public string DependencyTypeFilter => string.Join(string.Empty, CollectDependencyTypes().GroupBy(i => i).Select(i => i.First()));

		internal List<string> CollectDependencyTypes()
		{
			List<string> retresult = new List<string>();
			foreach (var child in Items)
			{
				retresult.AddRange(child.CollectDependencyTypes());
			}
			retresult.AddRange(_ListPackagesWithNotifications);
			return retresult;
		}

		List<HierarchyNode> _Items;
		public List<HierarchyNode> Items
		{
			get { return _Items; }
			set { _Items = value; }
		}

		internal void ApplyPackageNameFilter(string originalFilter)
		{
			this.PackageNameFilter = originalFilter;
			foreach (var child in Items)
			{
				child.ApplyPackageNameFilter(this.PackageNameFilter);
			}
		}

		internal void BuildPackageNameFilter()
		{
			if (this.IsPackage)
			{
				// Descendants first receive this package's filter; a nested package then replaces
				// it with its own when its BuildPackageNameFilter runs.
				this.PackageNameFilter = $",{this.Name},";
				foreach (var child in Items)
				{
					child.ApplyPackageNameFilter(this.PackageNameFilter);
					child.BuildPackageNameFilter();

				}
			}
			else
			{
				foreach (var child in Items)
				{
					if (child.IsPackage)
					{
						child.BuildPackageNameFilter();
						// Appends to any existing value, so calling this twice repeats entries;
						// example: packages A and B under a node with a null filter give ",A,,B,".
						// Non-package children are not visited.
						PackageNameFilter += child.PackageNameFilter;
					}
				}

			}
		}

		internal void AddDependencyTypes(List<string> list)
		{
			foreach (var item in list)
			{
				// Skips values already present, including repeats within the same list, so the
				// node keeps each value once, in insertion order.
				if (!this._ListPackagesWithNotifications.Contains(item))
				{
					this._ListPackagesWithNotifications.Add(item);
				}
			}
		}
	}
}
