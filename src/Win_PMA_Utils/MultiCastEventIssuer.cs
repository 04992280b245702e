/*
 * Relays clipboard commands and changes to paper-category and PPD size lists between parts of the
 * program through static events. Because the events are static, a handler subscribed once hears
 * every raise from any MultiCastEventIssuer instance. Raising goes through the instance on...
 * methods, which pass the issuer itself as sender and do nothing when no handler is attached.
 */
using System;
using System.Collections;

namespace Win_PMA_Utils
{
	public delegate void CutToClipBrdDelegate(object from, EventArgs args); 
	public delegate void CopyToClipBrdDelegate(object from, EventArgs args); 
	public delegate void PasteFromClipBrdDelegate(object from, EventArgs args); 
	public delegate void paperCatChangedEventHandler(object from, PaperCatChangedEventArgs e);
	public delegate void PPDChangedEventHandler(object from, PPDChangedEventArgs e);
	public delegate void mergeCatSizesEventHandler(object from, MergeCatSizesEventArgs e);
	public delegate void mergePPDSizesEventHandler(object from, MergePPDSizesEventArgs e);

	public class MultiCastEventIssuer
	{
		/// <summary>
		/// Static, so subscriptions do not depend on any issuer instance and are shared by all of
		/// them.
		/// </summary>
		public static event CutToClipBrdDelegate   cutToClipBrdEvent;
		public void onCutToClipBrdEvent(EventArgs args)
		{
			// With no subscribers the event field is null, so the raise is skipped instead of
			// throwing.
			if(cutToClipBrdEvent != null)
			{
				cutToClipBrdEvent(this, args);
			}
		}

		public static event CopyToClipBrdDelegate   copyToClipBrdEvent;
		public void onCopyToClipBrdEvent(EventArgs args)
		{
			if(copyToClipBrdEvent != null)
			{
				copyToClipBrdEvent(this,args);
			}
		}

		public static event PasteFromClipBrdDelegate   pasteFromClipBrdEvent;
		public void onPasteFromClipBrdEvent(EventArgs args)
		{
			if(pasteFromClipBrdEvent != null)
			{
				pasteFromClipBrdEvent(this,args);
			}
		}

		public static event paperCatChangedEventHandler   paperCatChangedEvent;
		/// <summary>
		/// The from argument is not forwarded; handlers receive this issuer as sender, as with the
		/// clipboard raise methods.
		/// </summary>
		public void onpaperCatChangedEvent(object from, PaperCatChangedEventArgs args)
		{
			if(paperCatChangedEvent != null)
			{
				paperCatChangedEvent(this, args);
			}
		}

		public static event PPDChangedEventHandler   PPDChangedEvent;
		public void onPPDChangedEvent(object from, PPDChangedEventArgs args)
		{
			if(PPDChangedEvent != null)
			{
				PPDChangedEvent(this, args);
			}
		}

		public static event mergeCatSizesEventHandler   mergeCatSizesEvent;
		public void onmergeCatSizesEvent(object from, MergeCatSizesEventArgs args)
		{
			if(mergeCatSizesEvent != null)
			{
				mergeCatSizesEvent(this,args);
			}
		}

		public static event mergePPDSizesEventHandler   mergePPDSizesEvent;
		public void onmergePPDSizesEvent(object from, MergePPDSizesEventArgs args)
		{
			if(mergePPDSizesEvent != null)
			{
				mergePPDSizesEvent(this,args);
			}
		}
	}

	public class PaperCatChangedEventArgs : EventArgs
	{
		public PaperCatChangedEventArgs(): base()
		{
		}

		/// <summary>
		/// Public field left null by the constructor; it stays null unless the code raising the
		/// event assigns it.
		/// </summary>
		public ArrayList PaperCatSizes;
	}

	public class PPDChangedEventArgs : EventArgs
	{
		public PPDChangedEventArgs() : base()
		{
		}

		public ArrayList    PPDSizes;
	}

	public class MergeCatSizesEventArgs : EventArgs
	{
		public MergeCatSizesEventArgs() : base()
		{
		}

		/// <summary>
		/// A merge is described by two lists, entries to add and entries to delete, and either may
		/// be null if the raiser sets only one.
		/// </summary>
		public ArrayList    catSizesToAdd;
		public ArrayList    catSizesToDelete;
	}

	public class MergePPDSizesEventArgs : EventArgs
	{
		public MergePPDSizesEventArgs() : base()
		{
		}

		public ArrayList    PPDSizesToAdd;
		public ArrayList    PPDSizesToDelete;
	}
}
