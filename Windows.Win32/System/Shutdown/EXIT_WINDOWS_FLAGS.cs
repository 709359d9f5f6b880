namespace Windows.Win32.System.Shutdown
{
	/// <summary>
	/// <para>Shutdown or reboot options that can be passed to the <c>ExitWindowsEx</c> function.</para>
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
	[global::System.Flags]
	public enum EXIT_WINDOWS_FLAGS : uint
	{
		/// <summary>
		/// <para>Shuts down all processes running in the logon session of the process that called the <c>ExitWindowsEx</c> function. Then it logs the user off.</para>
		/// <para>This flag can be used only by processes running in an interactive user's logon session. <a href="https://docs.microsoft.com/windows/win32/Shutdown/system-shutdown">System Shutdown</a>.</para>
		/// </summary>
		EWX_LOGOFF = 0,
		/// <summary>
		/// <para>Shuts down the system and turns off the power. The system must support the power-off feature.</para>
		/// <para>The calling process must have the <c>SE_SHUTDOWN_NAME</c> privilege. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Shutdown/privileges">Running with Special Privileges</a>.</para>
		/// <para>Windows Server 2003 and Windows XP: If Windows NT 4.0 style shutdown is in effect, this does not turn off the power. As it would in Windows Server 2008, and in Windows Vista and Windows XP with the User Interface Experience. Instead, it shuts down the system to a point where it is safe to turn off power manually and displays a dialog box indicating this. You can now power off the machine.</para>
		/// </summary>
		EWX_SHUTDOWN = 1,
		/// <summary>
		/// <para>Shuts down the system and then restarts the system.</para>
		/// <para>The calling process must have the <c>SE_SHUTDOWN_NAME</c> privilege. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Shutdown/privileges">Running with Special Privileges</a>.</para>
		/// </summary>
		EWX_REBOOT = 2,
		/// <summary>
		/// <para>Forces processes to terminate. When this flag is set, the system does not send the <c>WM_QUERYENDSESSION</c> and <c>WM_ENDSESSION</c> messages. This can cause the applications to lose data. Therefore, you should only use this flag in an emergency.</para>
		/// </summary>
		EWX_FORCE = 4,
		/// <summary>
		/// <para>Shuts down the system, turns off the power, and then restarts the system. The system must support the power-off feature.</para>
		/// <para>The calling process must have the <c>SE_SHUTDOWN_NAME</c> privilege. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Shutdown/privileges">Running with Special Privileges</a>.</para>
		/// </summary>
		EWX_POWEROFF = 8,
		/// <summary>
		/// <para>Forces processes to terminate if they do not respond to the <c>WM_QUERYENDSESSION</c> or <c>WM_ENDSESSION</c> message within the timeout interval. For more information, see the Remarks.</para>
		/// </summary>
		EWX_FORCEIFHUNG = 16,
		/// <summary>
		/// <para>Windows 8, Windows Server 2012, Windows 7, Windows Vista, Windows XP with SP1, Windows Server 2008, Windows Server 2003 with SP1, and Windows 2000 SP4: This enables compatibility when <a href="https://docs.microsoft.com/windows/desktop/api/winuser/nf-winuser-killprocessesinjob">KillProcessesInJob</a> is called. For more information, see <a href="https://docs.microsoft.com/windows/desktop/ProcThread/job-objects">Job Objects</a>.</para>
		/// </summary>
		EWX_QUICKRESOLVE = 32,
		/// <summary>
		/// <para>Windows XP: Restarts related applications that were using Side by Side assemblies.</para>
		/// <para>The calling process needs the <c>SE_SHUTDOWN_NAME</c> privilege. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Shutdown/privileges">Running with Special Privileges</a>.</para>
		/// </summary>
		EWX_RESTARTAPPS = 64,
		/// <summary>
		/// <para>Windows 8 and Windows Server 2012:  A shutdown flag that enables the fast startup shutdown behavior.</para>
		/// <para>Shuts down the system and then restarts the system, stopping any active services without warning and closing applications that are blocking shutdown. The next time the user logs in, the system scans the file system for inconsistencies and applies fixes as appropriate. You must only use this flag for scenarios that await feedback to clean up but that don't require it.</para>
		/// <para>For Windows Server, the role security policy determines the behavior of <c>EWX_HYBRID_SHUTDOWN</c>. It might behave the same as <c>EWX_SHUTDOWN</c> or the <c>EWX_HYBRID_SHUTDOWN</c> flag might not be passed along. When role security policy is relaxed, the method behaves as if the <c>EWX_HYBRID_SHUTDOWN</c> flag didn't exist.</para>
		/// <para>This flag can only be used with <c>ExitWindowsEx</c> and <c>NtShutdownSystem</c>. If using <c>ExitWindowsEx</c>, you must pass the <c>EWX_SHUTDOWN</c> flag along with the <c>EWX_HYBRID_SHUTDOWN</c> flag.</para>
		/// <para>If you pass <c>EWX_POWEROFF</c> along with the <c>EWX_HYBRID_SHUTDOWN</c> flag to <c>ExitWindowsEx</c>, the computer will not power off.</para>
		/// </summary>
		EWX_HYBRID_SHUTDOWN = 4194304,
		/// <summary>
		/// <para>Shuts down the computer to enable administrators to correct the boot configuration of the computer. The system displays a menu of operating systems from which the administrator must select the desired operating system. The administrator then can enter commands to correct the boot configuration.</para>
		/// <para>The system must support this flag. You can determine whether a computer supports this flag by checking the <c>StartOptions</c> Registry value under the following Registry key:</para>
		/// <para>HKEY_LOCAL_MACHINE<c>\</c>SYSTEM<c>\</c>CurrentControlSet<c>\</c>Control<c>\</c>PriorityControl<c>\</c>StartOptions</para>
		/// <para>All current operating systems support the <c>OSLOADOPTIONS</c> flag.</para>
		/// <para>The <c>StartOptions</c> Registry value must have the <c>OSLOADOPTIONS</c> flag set. The calling process must have the <c>SE_SHUTDOWN_NAME</c> privilege. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Shutdown/privileges">Running with Special Privileges</a>.</para>
		/// </summary>
		EWX_BOOTOPTIONS = 16777216,
		/// <summary>
		/// <para>Only valid on Windows Vista and higher. Begins an asynchronous shutdown of the specified computer and a restart of any applications registered for restart.</para>
		/// <para>If ARSO configuration is relaxed, the computer will perform an ARSO shutdown; otherwise, the EWX_ARSO flag is ignored and the computer will perform a normal shutdown. For servers, this is controlled by a security policy that is relaxed by default. For workstations, ARSO configuration is relaxed by default, except for domain-joined workstations.</para>
		/// </summary>
		EWX_ARSO = 67108864,
		/// <summary>
		/// <para>Determines if the computer can be shut down using the <c>EWX_ARSO</c> flag on Windows Vista and higher. If the computer can be restarted using <c>EWX_ARSO</c>, the return value is nonzero. If the computer cannot be restarted using <c>EWX_ARSO</c>, the return value is zero.</para>
		/// </summary>
		EWX_CHECK_SAFE_FOR_SERVER = 134217728,
		/// <summary>
		/// <para>This flag has no effect if terminal services is enabled. Otherwise, the system does not send the  <c>WM_QUERYENDSESSION</c> message. This can cause applications to lose data. Therefore, you should only use this flag in an emergency.</para>
		/// </summary>
		EWX_SYSTEM_INITIATED = 268435456,
	}
}
