// Stand-in for the Infragistics NetAdvantage controls: the classes that the code only derives from
// (charts, gauges, schedule views, printing, dock/tooltip/spell/calc managers, support dialogs ...),
// kept as plain controls and components.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinChart { public class UltraChart : Control { } }
namespace Infragistics.Win.UltraWinGauge { public class UltraGauge : Control { } }
namespace Infragistics.Win.UltraWinGanttView { public class UltraGanttView : Control { } }
namespace Infragistics.Win.UltraWinDock { public class UltraDockManager : Component { } }
namespace Infragistics.Win.UltraWinSpellChecker { public class UltraSpellChecker : Component { } }
namespace Infragistics.Win.UltraWinToolTip { public class UltraToolTipManager : Component { } }
namespace Infragistics.Win.UltraWinCalcManager { public class UltraCalcManager : Component { } }
namespace Infragistics.Win.UltraWinScrollBar { public class UltraScrollBar : Control { } }
namespace Infragistics.Win.FormattedLinkLabel { public class UltraFormattedLinkLabel : Control { } }
namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider { public class QATCustomizationControl : Control { } }
namespace Infragistics.Win.SupportDialogs.FilterUIProvider { public class UltraGridFilterUIProvider : Component { } }

namespace Infragistics.Win.Printing
{
    /// <summary>
    /// Declares each class as an empty Control or Component subclass without members, so none
    /// draws, prints or manages anything as the library's do.
    /// </summary>
    public class UltraPrintPreviewControl : Control { }
    public class UltraPrintPreviewThumbnail : Control { }
}

namespace Infragistics.Win.UltraWinSchedule
{
    public class UltraWeekView : Control { }
    public class UltraTimelineView : Control { }
    public class UltraCalendarCombo : Control { }
}
