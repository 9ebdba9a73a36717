/*
 * Adds separators and command items to a form's system menu through user32 and runs a handler when
 * one of those commands is chosen. Every entry is recorded in _items first. On Windows it is also
 * applied at once if a window is hooked, and the whole list is replayed from Owner_HandleCreated.
 * The class hooks the owner's window through NativeWindow. The constructor assigns an existing
 * handle, HandleCreated reassigns the new one and HandleDestroyed releases it. WndProc then
 * matches WM_SYSCOMMAND command IDs against the recorded items. Off Windows no window is ever
 * hooked, so items are only recorded and are never shown or raised.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 向窗体的系统菜单（任务栏右键菜单）添加分隔线和菜单项，并在菜单项被点击时调用对应的事件处理。
    /// 只在 Windows（Win32NT）上操作系统菜单；其它平台（Mono/Linux）只记录菜单项，不做任何事。
    /// </summary>
    public class SystemMenuNativeWindow : NativeWindow
    {
        #region Win32

        private const int WM_SYSCOMMAND = 0x0112;
        private const int MF_STRING = 0x00000000;
        private const int MF_SEPARATOR = 0x00000800;
        /// <summary>
        /// With MF_BYPOSITION, InsertMenu reads uPosition as a zero-based index rather than a
        /// command ID; only separators use it.
        /// </summary>
        private const int MF_BYPOSITION = 0x00000400;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", EntryPoint = "InsertMenuW", CharSet = CharSet.Unicode)]
        private static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, IntPtr uIDNewItem, string lpNewItem);

        [DllImport("user32.dll", EntryPoint = "AppendMenuW", CharSet = CharSet.Unicode)]
        private static extern bool NativeAppendMenu(IntPtr hMenu, int uFlags, IntPtr uIDNewItem, string lpNewItem);

        #endregion

        #region 字段

        /// <summary>
        /// 一条添加过的系统菜单内容：分隔线或菜单项
        /// </summary>
        private class SystemMenuItem
        {
            public bool IsSeparator;
            public int Position;
            public int Id;
            public string Text;
            public EventHandler Click;
        }

        private readonly Form _owner;
        private readonly List<SystemMenuItem> _items = new List<SystemMenuItem>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 关联到 <paramref name="owner"/> 的系统菜单
        /// </summary>
        /// <param name="owner">系统菜单所属的窗体</param>
        public SystemMenuNativeWindow(Form owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            _owner = owner;

            if (IsWindows)
            {
                // The window procedure is hooked while the owner has a handle; a recreated handle
                // gets a fresh system menu, so the recorded items are added again.
                _owner.HandleCreated += new EventHandler(Owner_HandleCreated);
                _owner.HandleDestroyed += new EventHandler(Owner_HandleDestroyed);
                // A form that already has a handle has already raised HandleCreated, so its handle
                // is taken here; otherwise the hook waits for the event.
                if (_owner.IsHandleCreated)
                {
                    AssignHandle(_owner.Handle);
                }
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 在系统菜单的 <paramref name="pos"/> 位置（从 0 开始）插入一条分隔线
        /// </summary>
        /// <param name="pos">插入位置</param>
        public void InertSeparator(int pos)
        {
            SystemMenuItem item = new SystemMenuItem { IsSeparator = true, Position = pos };
            _items.Add(item);
            // Handle is zero before AssignHandle and after ReleaseHandle; the item then stays only
            // in _items and is applied once, on the next handle creation.
            if (IsWindows && Handle != IntPtr.Zero)
            {
                ApplyItem(item);
            }
        }

        /// <summary>
        /// 在系统菜单末尾添加一个菜单项，点击时调用 <paramref name="click"/>
        /// </summary>
        /// <param name="id">菜单命令 ID，在 WM_SYSCOMMAND 中用来识别该项</param>
        /// <param name="text">菜单文字</param>
        /// <param name="click">点击时的事件处理，sender 为所属窗体</param>
        public void AppendMenu(int id, string text, EventHandler click)
        {
            // Duplicate IDs are accepted, but WndProc stops at the first recorded item with a
            // matching ID, so a later item with the same ID never gets its handler.
            SystemMenuItem item = new SystemMenuItem { Id = id, Text = text, Click = click };
            _items.Add(item);
            if (IsWindows && Handle != IntPtr.Zero)
            {
                ApplyItem(item);
            }
        }

        /// <summary>
        /// 把一条记录的内容加到系统菜单
        /// </summary>
        private void ApplyItem(SystemMenuItem item)
        {
            // On a zero menu handle nothing is added; the item stays recorded and is tried again
            // when the owner gets its next handle.
            IntPtr hMenu = GetSystemMenu(Handle, false);
            if (hMenu == IntPtr.Zero)
            {
                return;
            }

            if (item.IsSeparator)
            {
                InsertMenu(hMenu, item.Position, MF_BYPOSITION | MF_SEPARATOR, IntPtr.Zero, null);
            }
            else
            {
                // The command ID goes in as the item identifier and comes back in WParam of
                // WM_SYSCOMMAND, which is how WndProc finds the item.
                NativeAppendMenu(hMenu, MF_STRING, new IntPtr(item.Id), item.Text);
            }
        }

        private void Owner_HandleCreated(object sender, EventArgs e)
        {
            AssignHandle(_owner.Handle);
            // Items are replayed in the order they were added, so separator positions apply to the
            // same menu contents as when they were first inserted.
            foreach (SystemMenuItem item in _items)
            {
                ApplyItem(item);
            }
        }

        private void Owner_HandleDestroyed(object sender, EventArgs e)
        {
            // After release Handle is zero, so items added while the form has no window are only
            // recorded.
            ReleaseHandle();
        }

        /// <summary>
        /// 拦截 WM_SYSCOMMAND，命令 ID 与添加的菜单项相同时调用其事件处理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // WParam is pointer-sized; ToInt64 followed by an unchecked cast keeps the low 32
                // bits in both 32- and 64-bit processes. For example, a WParam of 0x1000 gives
                // 4096.
                int id = unchecked((int)m.WParam.ToInt64());
                foreach (SystemMenuItem item in _items)
                {
                    if (!item.IsSeparator && item.Id == id)
                    {
                        if (item.Click != null)
                        {
                            item.Click(_owner, EventArgs.Empty);
                        }
                        // Returning without calling base.WndProc consumes the command, even when
                        // Click is null, so default processing never sees a matched ID.
                        return;
                    }
                }
            }
            // Unmatched commands, such as the standard Close or Move, and all other messages go on
            // to the default procedure.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 只有 Windows 才有 user32 的系统菜单
        /// </summary>
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        #endregion
    }
}
