using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls
{
	/// <summary>
	/// Reference-counted suppression of WM_SETREDRAW for one window. Nested Suspend and Resume
	/// pairs only change redrawing at the outermost pair.
	/// </summary>
	public class DrawingHelper
	{
		private int _suspendCounter = 0;

		private const int WM_SETREDRAW = 0x000B;
		private readonly System.Windows.Forms.IWin32Window _owner;

		/// <summary>
		/// Captured at construction, so an instance should be created on the UI thread for the
		/// posted fallbacks to run there.
		/// </summary>
		private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current; 

		public DrawingHelper( IWin32Window owner )
		{
			_owner = owner;
		}

		/// <summary>
		/// Resumes offscreen drawing. This must be called the same number of times as SuspendDrawing was called
		/// before actual drawing resumes.
		/// </summary>
		public void ResumeDrawing(bool isContainer = false)
		{
			ResumeDrawing(isContainer ? RedrawWindowFlags.Frame | RedrawWindowFlags.AllChildren | RedrawWindowFlags.Erase | RedrawWindowFlags.Invalidate : RedrawWindowFlags.NoErase | RedrawWindowFlags.InternalPaint | RedrawWindowFlags.Invalidate);
		}
		/// <summary>
		/// Resumes offscreen drawing. This must be called the same number of times as SuspendDrawing was called
		/// before actual drawing resumes.
		/// </summary>
		[CLSCompliant(false)]
		public void ResumeDrawing( RedrawWindowFlags flags)
		{
			// The counter is read again after the decrement, not taken from its result. More
			// Resume calls than Suspend calls push it below zero, and redraw is then never turned
			// back on.
			Interlocked.Decrement(ref this._suspendCounter);
			if (this._suspendCounter == 0)
			{
				Action action = () =>
				{
					NativeMethods.SendMessage( this._owner.Handle , WM_SETREDRAW, new IntPtr(1), IntPtr.Zero );
					NativeMethods.RedrawWindow( this._owner.Handle, IntPtr.Zero, IntPtr.Zero, flags);
				};
				// Reading Handle from another thread throws InvalidOperationException. The same
				// action is then posted to the captured context to run later.
				try{
					action();
				}
				catch (InvalidOperationException)
				{
					this._synchronizationContext.Post(s => ((Action)s).Invoke() , action );		
				}
               
			}
		}

		/// <summary>
		/// Suspends offscreen drawing. Must be called in conjuction with ResumeDrawing.
		/// </summary>
		public void SuspendDrawing()
		{
			try
			{
				if (this._suspendCounter == 0)
				{
					Action action = () => NativeMethods.SendMessage( this._owner.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero );

					try{
						action();
					}
					catch (InvalidOperationException)
					{
						this._synchronizationContext.Post(s => ((Action)s).Invoke() , action );		
					}
				}
			}
			finally
			{
				// Placed in finally so the count rises even if the message fails. A matching
				// Resume therefore always balances it.
				Interlocked.Increment(ref this._suspendCounter);
			}
		}


		[ SuppressUnmanagedCodeSecurity ]
		internal static class NativeMethods
		{
			[ DllImport( "User32" ) ]
			public static extern IntPtr SendMessage( IntPtr hWnd, int msg, IntPtr wp, IntPtr lp );

			[ DllImport( "user32.dll" )]
			public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

		}
	}

}
