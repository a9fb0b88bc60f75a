/*
 * Carries the current and total page numbers that InternalViewerBase.OnPageChanged passes to
 * PageChanged handlers; both are fixed by the constructor.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	internal sealed class InternalViewerPageChangedEventArgs : EventArgs
	{
		public int CurrentPage
		{
			get;
			private set;
		}
		public int TotalPage
		{
			get;
			private set;
		}
		public InternalViewerPageChangedEventArgs(int currentPage, int totalPage)
		{
			this.CurrentPage = currentPage;
			this.TotalPage = totalPage;
		}
	}
}
