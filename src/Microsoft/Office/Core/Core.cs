/*
 * Declares the parts of the host's command bar object model that AddinLoader uses: three enums
 * whose numbers go to the host, interfaces for bars, controls, popups and buttons, and the Click
 * delegate. Each interface carries the COM interface GUID that a cast asks the underlying object
 * for. So casting a host object to CommandBarPopup fails when the object does not provide that
 * interface. Members carry DispIds and runtime-implemented attributes, so calls go to the host's
 * COM object rather than to managed code. Only members declared here can be called through these
 * types.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// msoBarTop, value 1, is the position AddinLoader gives a newly created bar.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoBarPosition")]
	public enum MsoBarPosition
	{
		msoBarLeft = 0,
		msoBarTop = 1,
		msoBarRight = 2,
		msoBarBottom = 3,
		msoBarFloating = 4,
		msoBarPopup = 5,
		msoBarMenuBar = 6
	}


	/// <summary>
	/// Values are explicit and not consecutive, so each must match the host's number exactly.
	/// AddinLoader sets buttons to msoButtonIconAndCaption, 3.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoButtonStyle")]
	public enum MsoButtonStyle
	{
		msoButtonAutomatic = 0,
		msoButtonIcon = 1,
		msoButtonCaption = 2,
		msoButtonIconAndCaption = 3,
		msoButtonIconAndWrapCaption = 7,
		msoButtonIconAndCaptionBelow = 11,
		msoButtonWrapCaption = 14,
		msoButtonIconAndWrapCaptionBelow = 15
	}


	/// <summary>
	/// AddinLoader uses msoControlButton, 1, for its buttons and msoControlPopup, 10, for the menu
	/// that holds them.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoControlType")]
	public enum MsoControlType
	{
		msoControlCustom = 0,
		msoControlButton = 1,
		msoControlEdit = 2,
		msoControlDropdown = 3,
		msoControlComboBox = 4,
		msoControlButtonDropdown = 5,
		msoControlSplitDropdown = 6,
		msoControlOCXDropdown = 7,
		msoControlGenericDropdown = 8,
		msoControlGraphicDropdown = 9,
		msoControlPopup = 10,
		msoControlGraphicPopup = 11,
		msoControlButtonPopup = 12,
		msoControlSplitButtonPopup = 13,
		msoControlSplitButtonMRUPopup = 14,
		msoControlLabel = 15,
		msoControlExpandingGrid = 16,
		msoControlSplitExpandingGrid = 17,
		msoControlGrid = 18,
		msoControlGauge = 19,
		msoControlGraphicCombo = 20,
		msoControlPane = 21,
		msoControlActiveX = 22,
		msoControlSpinner = 23,
		msoControlLabelEx = 24,
		msoControlWorkPane = 25,
		msoControlAutoCompleteCombo = 26
	}


	/// <summary>
	/// Optional object parameters let callers pass Type.Missing for arguments they skip, as
	/// AddinLoader does for Add's MenuBar argument.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("000C0302-0000-0000-C000-000000000046")]
	public interface _CommandBars : _IMsoDispObj, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBar Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Position, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MenuBar, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Temporary);

		/// <summary>
		/// DispId 0 marks this as the default member, which gives the bars[name] syntax.
		/// AddinLoader treats an exception from it as meaning no such bar exists.
		/// </summary>
		CommandBar this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// AddinLoader passes only Tag and leaves the other three arguments missing, so Tag is the
		/// only criterion it gives.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl FindControl([In][Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Id, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Tag, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Visible);
	}


	/// <summary>
	/// Declares just the three members AddinLoader touches on a bar: its controls, name and
	/// visibility.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("000C0304-0000-0000-C000-000000000046")]
	public interface CommandBar : _IMsoOleAccDispObj, IAccessible
	{
		CommandBarControls Controls
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874883)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874894)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874894)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874910)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874910)]
			[param: In]
			set;
		}
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("000C0306-0000-0000-C000-000000000046")]
	public interface CommandBarControls : _IMsoDispObj, IEnumerable
	{
		/// <summary>
		/// AddinLoader gives only Type and Temporary, passing missing for Id, Parameter and Before.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Id, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Parameter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Before, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Temporary);

		/// <summary>
		/// AddinLoader indexes with strings, both to look for its popup and to find buttons by
		/// caption in refereshToolBar.
		/// </summary>
		CommandBarControl this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}


	/// <summary>
	/// Base of both popups and buttons. Its only member, Enabled, is what refereshToolBar sets on
	/// the controls the indexer returns.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("000C0308-0000-0000-C000-000000000046")]
	public interface CommandBarControl : _IMsoOleAccDispObj, IAccessible
	{
		bool Enabled
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874890)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874890)]
			[param: In]
			set;
		}
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("000C030A-0000-0000-C000-000000000046")]
	public interface CommandBarPopup : CommandBarControl, _IMsoOleAccDispObj, IAccessible
	{
		/// <summary>
		/// Caption is the menu text shown; Tag is the key refereshToolBar searches for.
		/// </summary>
		string Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874883)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874883)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string Tag
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874915)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874915)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874921)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874921)]
			[param: In]
			set;
		}

		/// <summary>
		/// Holds the popup's own controls, into which AddButton adds each button.
		/// </summary>
		CommandBarControls Controls
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610940417)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}


	/// <summary>
	/// CancelDefault is passed by reference in both directions, so a handler could set it and the
	/// host would see the change. AddinLoader's handlers leave it unchanged.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
	public delegate void _CommandBarButtonEvents_ClickEventHandler([In][MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In][Out] ref bool CancelDefault);


	/// <summary>
	/// Has no members of its own and the same GUID as _CommandBars, so a cast to either asks the
	/// host object for the same interface.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("000C0302-0000-0000-C000-000000000046")]
	public interface CommandBars : _CommandBars
	{
	}


	/// <summary>
	/// These empty base interfaces complete the inheritance chains above and add no callable
	/// members.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("000C0300-0000-0000-C000-000000000046")]
	public interface _IMsoDispObj
	{
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("000C0301-0000-0000-C000-000000000046")]
	public interface _IMsoOleAccDispObj : IAccessible
	{
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("618736E0-3C3D-11CF-810C-00AA00389B71")]
	public interface IAccessible
	{
	}


	/// <summary>
	/// Caption and Tag share the DispIds of CommandBarPopup's, since both come from
	/// CommandBarControl. Click is the host's event, raised when the user picks the button.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("55F88891-7708-11D1-ACEB-006008961DA5")]
	public interface CommandBarButton : CommandBarControl, _IMsoOleAccDispObj, IAccessible
	{
		string Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874883)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874883)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string Tag
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874915)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610874915)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Set to msoButtonIconAndCaption for every button that AddButton creates.
		/// </summary>
		MsoButtonStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610940422)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1610940422)]
			[param: In]
			set;
		}

		/// <summary>
		/// Attaching with += connects the handler to the host's event for this button; load does
		/// this once per button.
		/// </summary>
		event _CommandBarButtonEvents_ClickEventHandler Click;
	}
}
