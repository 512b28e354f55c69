/*
 * Holds the templates and styles for the main view, breadcrumb, menu item and world of one data
 * node, read from a behavior JSON node. The constructor first fills every template and style with
 * built-in defaults, then replaces each one only where the matching key exists in the JSON, so
 * missing sections keep their defaults. The world geometry and functions sub-nodes are stored as
 * raw JSON for other code to read.
 */
using SimpleJSON;

public class Behavior
{
    /***Constant Node name***/
    private const string cMainKey = "main";
    private const string cBreadcrumbKey = "breadcrumb";
    private const string cMenuItemKey = "menu_item";

    private const string cWorldKey = "world";


    private const string cTemplateKey = "template";
    private const string cStyleKey = "style";
    private const string cGeometryKey = "geometry";

    private const string cFunctionsKey = "functions";

    public string MainTemplate { get; private set; }
    public Style MainStyle { get; private set; }

    public string BreadcrumbTemplate { get; private set; }
    public Style BreadcrumbStyle { get; private set; }

    public string MenuItemTemplate { get; private set; }
    public Style MenuItemStyle { get; private set; }

    //This value can be null at the world take the default value.
    public JSONNode WorldNode { get; set; }
    public Style WorldStyle { get; set; }

    public JSONNode FunctionsNode { get; set; }

    public Behavior(JSONNode pBhvNode, DataNode pDataNode)
    {
        // Defaults are set before parsing so that a null or partial pBhvNode still leaves every
        // template and style set.
        InitWithDefaultValue();

        if (pBhvNode != null)
        {
            if (pBhvNode[cMainKey] != null)
            {
                if (pBhvNode[cMainKey][cTemplateKey] != null)
                    MainTemplate = pBhvNode[cMainKey][cTemplateKey].Value;

                if (pBhvNode[cMainKey][cStyleKey] != null)
                    MainStyle = Style.CreateStyle(pBhvNode[cMainKey][cStyleKey], pDataNode, cMainKey);
            }

            if (pBhvNode[cBreadcrumbKey] != null)
            {
                if (pBhvNode[cBreadcrumbKey][cTemplateKey] != null)
                    BreadcrumbTemplate = pBhvNode[cBreadcrumbKey][cTemplateKey].Value;

                if (pBhvNode[cBreadcrumbKey][cStyleKey] != null)
                    BreadcrumbStyle = Style.CreateStyle(pBhvNode[cBreadcrumbKey][cStyleKey], pDataNode, cBreadcrumbKey);
            }

            if (pBhvNode[cMenuItemKey] != null)
            {
                if (pBhvNode[cMenuItemKey][cTemplateKey] != null)
                    MenuItemTemplate = pBhvNode[cMenuItemKey][cTemplateKey].Value;

                if (pBhvNode[cMenuItemKey][cStyleKey] != null)
                    MenuItemStyle = Style.CreateStyle(pBhvNode[cMenuItemKey][cStyleKey], pDataNode, "menuItem");
            }

            if (pBhvNode[cWorldKey] != null)
            {
                if (pBhvNode[cWorldKey][cStyleKey] != null)
                    WorldStyle = Style.CreateStyle(pBhvNode[cWorldKey][cStyleKey], pDataNode, cWorldKey);

                // Unlike the styles, this is taken without a presence check; if there is no world
                // section at all, WorldNode is left null.
                WorldNode = pBhvNode[cWorldKey][cGeometryKey];
            }

            // Left null when pBhvNode is null, since the defaults do not set it.
            FunctionsNode = pBhvNode[cFunctionsKey];
        }
    }

    private void InitWithDefaultValue()
    {
        // Each default template name doubles as the name of its default style.
        MainTemplate = "SimpleListMenu";
        MainStyle = Style.GetStyle(MainTemplate);

        BreadcrumbTemplate = "NoBreadcrumb";
        BreadcrumbStyle = Style.GetStyle(BreadcrumbTemplate);

        MenuItemTemplate = "SimpleMenuItem";
        MenuItemStyle = Style.GetStyle(MenuItemTemplate);

        WorldStyle = Style.GetStyle("worldDefault");
    }
}
