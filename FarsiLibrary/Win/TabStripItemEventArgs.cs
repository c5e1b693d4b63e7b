using System;
using System.Runtime.CompilerServices;

namespace FarsiLibrary.Win
{
	/// <summary>
	/// Event data raised before a tab item closes; a handler sets Cancel to true to keep the item
	/// open.
	/// </summary>
	public class TabStripItemClosingEventArgs: EventArgs
	{
		bool m_cancel;
		FATabStripItem m_item;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TabStripItemClosingEventArgs(FATabStripItem item)
		{
			// Closing proceeds unless some handler sets Cancel.
			m_cancel = false;
			m_item = item;
		}

		public FATabStripItem Item
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_item; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_item = value; }
		}

		public bool Cancel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_cancel; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_cancel = value; }
		}
	}

	/// <summary>
	/// Event data raised after a tab item changes; ChangeType says what kind of change, and both
	/// values are fixed at construction.
	/// </summary>
	public class TabStripItemChangedEventArgs: EventArgs
	{
		FATabStripItem m_item;
		FATabStripItemChangeTypes m_change;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TabStripItemChangedEventArgs(FATabStripItem item, FATabStripItemChangeTypes type)
		{
			m_change = type;
			m_item = item;
		}

		public FATabStripItemChangeTypes ChangeType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_change; }
		}
		
		public FATabStripItem Item
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_item; }
		}
	}
}
