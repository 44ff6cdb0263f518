/*
 * Contract for controls exposing a content height and a FixHeight operation.
 */
namespace FlexGUI.Interface
{
    public interface IAutoFixHeightControl
    {
        int ContentHeight { get;}

        void FixHeight();
    }
}
