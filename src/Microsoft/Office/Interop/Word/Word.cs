/*
 * Declares the Word enums and COM interfaces the add-in uses. Each is marked TypeIdentifier, so
 * the runtime treats it as equivalent to the host's own type with the same GUID and name. Objects
 * the host hands over are cast to these interfaces: TemplateUtil casts Connect.applicationObject
 * to Application, reads ActiveDocument and calls SaveAs2 with a WdSaveFormat value. The other
 * members reach fields, the selection and mail merge through the same chain, starting from
 * Application. No interface member has a managed body, so every call goes to the host.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Embedded interop types of the host's Word library. As in Core.cs, only the members the
	/// add-in calls are declared, and the GUIDs, DispIds and enum values are the host's.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdFieldType")]
	public enum WdFieldType
	{
		/// <summary>
		/// These are the numbers the host uses. An enum crosses COM as its integer, so a changed
		/// value would name a different member on the host's side.
		/// </summary>
		wdFieldEmpty = -1,
		wdFieldMergeField = 59
	}


	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdAlertLevel")]
	public enum WdAlertLevel
	{
		wdAlertsAll = -1,
		wdAlertsMessageBox = -2,
		wdAlertsNone = 0
	}


	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdMailMergeMainDocType")]
	public enum WdMailMergeMainDocType
	{
		wdNotAMergeDocument = -1,
		wdFormLetters = 0
	}


	/// <summary>
	/// The formats TemplateUtil saves in: .doc as wdFormatDocument, .docx as wdFormatXMLDocument.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSaveFormat")]
	public enum WdSaveFormat
	{
		wdFormatDocument = 0,
		wdFormatXMLDocument = 12
	}


	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSaveOptions")]
	public enum WdSaveOptions
	{
		/// <summary>
		/// The value Document.Close takes as SaveChanges to close a document and discard its edits.
		/// </summary>
		wdDoNotSaveChanges = 0
	}


	/// <summary>
	/// No coclass is declared, so an Application can only be obtained by casting an object the host
	/// supplies, and that cast asks the object for this Guid.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("00020970-0000-0000-C000-000000000046")]
	public interface Application
	{
		Documents Documents
		{
			// InternalCall with MethodCodeType.Runtime lets the runtime's interop layer supply the
			// accessor; DispId is the member's dispatch id in the host's library.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Each read is a fresh call into the host, so it gives whichever document is active at
		/// that moment.
		/// </summary>
		Document ActiveDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		Selection Selection
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The getter and setter share dispatch id 94, as a COM property get and put do; the
		/// setter's value only travels to the host.
		/// </summary>
		WdAlertLevel DisplayAlerts
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(94)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(94)]
			[param: In]
			set;
		}
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("0002096C-0000-0000-C000-000000000046")]
	public interface Documents
	{
		/// <summary>
		/// Each parameter is ref object so that it can carry a VARIANT. C# lets a caller of a
		/// ComImport method drop the ref keyword and leave out the [Optional] arguments, which then
		/// arrive as Type.Missing, so only FileName must be given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Open([In][MarshalAs(UnmanagedType.Struct)] ref object FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Visible, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("0002096B-0000-0000-C000-000000000046")]
	public interface Document
	{
		Fields Fields
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(20)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		MailMerge MailMerge
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(27)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1105)]
		void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);

		/// <summary>
		/// Only the first two of the host's arguments are declared; TemplateUtil passes no others.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(568)]
		void SaveAs2([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileFormat);
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("00020930-0000-0000-C000-000000000046")]
	public interface Fields
	{
		/// <summary>
		/// Inserts a field at Range. Type takes a WdFieldType value such as wdFieldMergeField, and
		/// Text takes the rest of the field code, such as a merge field's name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(105)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Field Add([In][MarshalAs(UnmanagedType.Interface)] Range Range, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Text, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PreserveFormatting);
	}


	/// <summary>
	/// No members are declared, so the Field that Fields.Add returns can be kept but not used
	/// through this interface.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("0002092F-0000-0000-C000-000000000046")]
	public interface Field
	{
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("00020975-0000-0000-C000-000000000046")]
	public interface Selection
	{
		/// <summary>
		/// Gives the range the current selection covers, which is just the insertion point when
		/// nothing is selected.
		/// </summary>
		Range Range
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(400)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}


	/// <summary>
	/// Range has no members here, so a Range can only be passed back to the host, as Fields.Add
	/// takes one.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("0002095E-0000-0000-C000-000000000046")]
	public interface Range
	{
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("00020920-0000-0000-C000-000000000046")]
	public interface MailMerge
	{
		WdMailMergeMainDocType MainDocumentType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1)]
			[param: In]
			set;
		}

		MailMergeDataSource DataSource
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Runs the merge over the data source, which OpenDataSource must have attached beforehand;
		/// Pause is optional like the other VARIANT arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(105)]
		void Execute([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Pause);

		/// <summary>
		/// Name, unlike the others, is a plain string marshalled as a BSTR and must be given; the
		/// rest are optional VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(112)]
		void OpenDataSource([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LinkToSource, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Connection, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SQLStatement, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SQLStatement1, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OpenExclusive, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SubType);
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("0002091D-0000-0000-C000-000000000046")]
	public interface MailMergeDataSource
	{
		/// <summary>
		/// Dispatch id 105 also appears on Execute and Fields.Add, since ids only need to be unique
		/// within one interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(105)]
		void Close();
	}
}
