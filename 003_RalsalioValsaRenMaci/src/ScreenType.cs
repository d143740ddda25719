/*
 * Terminal display kinds exposed to COM, numbered from NO_SCREEN as 0 up to
 * TERM_DISPLAY_GRAPHIC_800x600 as 7, so 0 means no display.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("5E844AF7-2D5C-4AA1-8C51-43B3B44EC250"), ComVisible(true)]
	public enum ScreenType
	{
		NO_SCREEN,
		TERM_DISPLAY_2L_ALPHA,
		TERM_DISPLAY_2L_GRAPHIC,
		TERM_DISPLAY_4L_GRAPHIC,
		TERM_DISPLAY_8L_GRAPHIC,
		TERM_DISPLAY_GRAPHIC_128x64,
		TERM_DISPLAY_GRAPHIC_128x128,
		TERM_DISPLAY_GRAPHIC_800x600
	}
}
