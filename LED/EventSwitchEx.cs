/*
 * Reentrancy guard for event handling. The caller does guarded work only when TryDisable returns
 * true and then calls Enable. Nested callers receive false and leave the switch off for the outer
 * caller.
 */
namespace LED
{
    /// <summary>
    /// 事件开关：TryDisable 关闭开关并返回关闭前是否开启，调用者只在返回 true 时用 Enable 恢复
    /// </summary>
    public class EventSwitchEx
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return enabled; }
        }

        public bool TryDisable()
        {
            bool wasEnabled = enabled;
            enabled = false;
            return wasEnabled;
        }

        public void Enable()
        {
            enabled = true;
        }
    }
}
