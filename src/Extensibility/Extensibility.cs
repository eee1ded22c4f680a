/*
 * Declares the COM contract a host uses to drive an add-in. The two enums say why it connects or
 * disconnects, and IDTExtensibility2 lists the five callbacks that Connect implements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace Extensibility
{
	/// <summary>
	/// Members have no explicit values, so they take 0 to 5 in declaration order. That number is
	/// what crosses COM, so reordering changes its meaning.
	/// </summary>
	[TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
	[Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_ConnectMode
	{
		ext_cm_AfterStartup,
		ext_cm_Startup,
		ext_cm_External,
		ext_cm_CommandLine,
		ext_cm_Solution,
		ext_cm_UISetup
	}


	[Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
	[TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
	public enum ext_DisconnectMode
	{
		/// <summary>
		/// The same rule applies here: values 0 to 3 follow declaration order.
		/// </summary>
		ext_dm_HostShutdown,
		ext_dm_UserClosed,
		ext_dm_UISetupComplete,
		ext_dm_SolutionClosed
	}


	[ComImport]
	[TypeIdentifier]
	[Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
	public interface IDTExtensibility2
	{
		/// <summary>
		/// Each method carries its DispId, 1 to 5, and is implemented by the runtime's COM interop
		/// rather than by a managed body. The ref Array parameter is passed in but not read by
		/// Connect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void OnConnection([In][MarshalAs(UnmanagedType.IDispatch)] object Application, [In] ext_ConnectMode ConnectMode, [In][MarshalAs(UnmanagedType.IDispatch)] object AddInInst, [In][ComAliasName("Microsoft.Office.Core.ext_custom_array_t")] ref Array custom);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(2)]
		void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In][ComAliasName("Microsoft.Office.Core.ext_custom_array_t")] ref Array custom);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void OnAddInsUpdate([In][ComAliasName("Microsoft.Office.Core.ext_custom_array_t")] ref Array custom);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void OnStartupComplete([In][ComAliasName("Microsoft.Office.Core.ext_custom_array_t")] ref Array custom);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnBeginShutdown([In][ComAliasName("Microsoft.Office.Core.ext_custom_array_t")] ref Array custom);
	}

}
