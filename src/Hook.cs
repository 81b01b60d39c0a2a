using System;
using System.Runtime.InteropServices;

namespace XiuxianSaveLock
{
    /// <summary>
    /// Win-event hook on one window of another process, used to follow the game's window as it
    /// moves.
    /// </summary>
    public static class Hook
    {
        public delegate void WinEventDelegate(IntPtr hWinEventHook, SWEH_Events eventType, IntPtr hWnd,
            SWEH_ObjectId idObject, long idChild, uint dwEventThread, uint dwmsEventTime);

        public enum SWEH_Events : uint
        {
            EVENT_OBJECT_LOCATIONCHANGE = 0x800B
        }

        public enum SWEH_ObjectId : int
        {
            OBJID_WINDOW = 0
        }

        public const long SWEH_CHILDID_SELF = 0;

        /// <summary>
        /// 事件在钩子进程内异步送达，不注入游戏进程
        /// </summary>
        private const uint WINEVENT_OUTOFCONTEXT = 0;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWinEventHook(SWEH_Events eventMin, SWEH_Events eventMax, IntPtr hmodWinEventProc,
            WinEventDelegate lpfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);

        [DllImport("user32.dll")]
        private static extern bool UnhookWinEvent(IntPtr hWinEventHook);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRectNative(IntPtr hWnd, out RECT lpRect);

        public static uint GetWindowThread(IntPtr hWnd)
        {
            return GetWindowThreadProcessId(hWnd, IntPtr.Zero);
        }

        /// <summary>
        /// Hooks the one event for the given process and thread.
        /// </summary>
        public static IntPtr WinEventHookOne(SWEH_Events evt, WinEventDelegate winEventDelegate, uint idProcess, uint idThread)
        {
            return SetWinEventHook(evt, evt, IntPtr.Zero, winEventDelegate, idProcess, idThread, WINEVENT_OUTOFCONTEXT);
        }

        public static RECT GetWindowRect(IntPtr hWnd)
        {
            GetWindowRectNative(hWnd, out RECT rect);
            return rect;
        }

        public static bool WinEventUnhook(IntPtr hWinEventHook)
        {
            return UnhookWinEvent(hWinEventHook);
        }
    }

    /// <summary>
    /// 窗口在屏幕上的边界（像素）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
