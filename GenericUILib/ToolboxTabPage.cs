/*
 * The tab page finds its control lazily and forwards the periodic and connection-state UI updates
 * to it, but only when that control implements IToolBoxControl.
 */
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// A tab page holding one control, its first child.
    /// </summary>
    public class ToolboxTabPage : TabPage
    {
        private Control _mainControl;

        public Control MainControl => GetMainControl();

        public Control GetMainControl()
        {
            // The first child is cached on the first call that finds one. A call made before any
            // child is added returns null and leaves the cache empty, so a later call can still
            // find it.
            if (_mainControl == null && Controls.Count > 0)
                _mainControl = Controls[0];
            return _mainControl;
        }

        public void UpdateUI()
        {
            (GetMainControl() as IToolBoxControl)?.ConstantUIUpdate();
        }

        public void UpdateConnectionUI(bool com, bool bt)
        {
            (GetMainControl() as IToolBoxControl)?.ConnectionUI(com, bt);
        }
    }
}
