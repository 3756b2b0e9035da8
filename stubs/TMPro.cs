// Stand-in for the text package's namespace: five scripts import TMPro and use nothing from it, and a
// namespace exists only while it holds a type.
namespace TMPro
{
    public class TextMeshProUGUI
    {
    }
}
