/*
 * Builds a block of inline CSS and client script, but only on the first request and not on
 * postbacks. The CSS styles the page body. The script loads /Config/ShowXML.xml in the browser and
 * writes one absolutely positioned div per XML child node, using the node's child values for id,
 * offsets and image. GetMove is called on every request, including postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using System.Text;

public partial class _3D_Show : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StringBuilder sb = new StringBuilder();
        // GetShop runs only on the initial request, so a postback does not build the markup again.
        if (!Page.IsPostBack)
        {
            GetShop(sb);
        }
        GetMove();
    }

    private void GetShop(StringBuilder sb)
    {
        sb.Append("<style>");
        sb.Append("body");
        sb.Append("{");
        sb.Append("background: url('/Images/style3D/bg.jpg');");
        sb.Append("margin: 0px;");
        sb.Append("padding: 0px;");
        sb.Append("overflow: hidden;");
        sb.Append("text-align: left;");
        sb.Append("font: normal 12px Arial, 宋体;");
        sb.Append("}");
        sb.Append("</style>");
        sb.Append("<script type=\"text/javascript\" src=\"/JS/ajaxrequest.js\"></script>");
        sb.Append("<script type=\"text/javascript\">");
        sb.Append("var Url = \"/Config/ShowXML.xml\";");
        sb.Append("var xmlDoc;");
        sb.Append("var b = true;");
        sb.Append("var nodeLength = 0;");
        // Two loading paths. The ActiveX branch loads the XML synchronously and calls getvalue
        // directly once a root element exists. The other branch creates the document through
        // document.implementation and wires getvalueff as its onload callback, so layout waits
        // until loading finishes.
        sb.Append("if (window.ActiveXObject) {");
        sb.Append("xmlDoc = new ActiveXObject(\"Microsoft.XMLDOM\");");
        sb.Append("xmlDoc.async = \"false\"");
        sb.Append("xmlDoc.load(Url);");
        sb.Append("if (xmlDoc.documentElement != null) {");
        sb.Append("getvalue();");
        sb.Append("}");
        sb.Append("}");
        sb.Append("else");
        sb.Append("if (document.implementation && document.implementation.createDocument) {");
        sb.Append("xmlDoc = document.implementation.createDocument(\"\", \"Shop\", null);");
        sb.Append("xmlDoc.load(Url);");
        sb.Append("if (xmlDoc != null) {");
        sb.Append("xmlDoc.onload = getvalueff;");
        sb.Append("}");
        sb.Append("}");
        sb.Append("// 创建AJAXRequest实例");
        sb.Append("var ajax = new AJAXRequest();");
        sb.Append("var di ");
        sb.Append("function getvalue() {");
        sb.Append("var nodes = xmlDoc.documentElement.childNodes;");
        sb.Append("var now = new Date();");
        sb.Append("var s = \"\";");
        // The b flag is cleared after the first pass, so a second call to getvalue writes nothing.
        // nodeLength keeps the node count seen on that pass.
        sb.Append("if (b) {");
        sb.Append("nodeLength = nodes.length;");
        sb.Append("for (di = 0; di < nodes.length; di++) {");
        // A node whose first child has the text "0" also scrolls the page to that node's
        // coordinates. Child 3 is passed as left and child 4 as top.
        sb.Append("if (nodes.item(di).childNodes.item(0).text == \"0\") {");
        sb.Append("SetConte(nodes.item(di).childNodes.item(3).text, nodes.item(di).childNodes.item(4).text)");
        sb.Append("}"); 
        // Child positions used per node: child 0 is the id suffix of the div, child 3 is
        // margin-left, child 4 is margin-top and child 5 is the background image. The z-index is
        // the loop index, so for example the node at di=2 stacks above those at 0 and 1.
        sb.Append("document.write(\"<div id=\"Layer_\" + nodes.item(di).childNodes.item(0).text + \"\" style=\"position:absolute; margin-left:\" + nodes.item(di).childNodes.item(3).text + \"px; margin-top:\" + nodes.item(di).childNodes.item(4).text + \"px; z-index:\" + di + \" ; height:205px; width: 260px;background-image:url('\" + nodes.item(di).childNodes.item(5).text + \"')\">Y:\" + nodes.item(di).childNodes.item(3).text + \"X:\" + nodes.item(di).childNodes.item(4).text +\"</div>\n\");");
        sb.Append(" }");
        sb.Append("b = false;");
        sb.Append("}");
        sb.Append("}");      
        sb.Append("function getvalueff() {");
        sb.Append("var nodes = xmlDoc.documentElement.childNodes;");
        sb.Append("var now = new Date();");
        sb.Append("for (di = 0; si < nodes.length; si++) {");
        // This path reads the ShopID, D_Left, D_Top and Dimg elements by tag name at index di,
        // instead of by child position. It draws an img tag 176px high rather than a background
        // image.
        sb.Append("document.write(\"<div id=\"Layer_\" + xmlDoc.getElementsByTagName(\"ShopID\")[di].childNodes[0].nodeValue + \"\" style=\"position:absolute; margin-left:\" + xmlDoc.getElementsByTagName(\"D_Left\")[di].childNodes[0].nodeValue + \"px; margin-top:\" + xmlDoc.getElementsByTagName(\"D_Top\")[di].childNodes[0].nodeValue + \"px; z-index:\" + si + \"\"><img src=\"\" + xmlDoc.getElementsByTagName(\"Dimg\")[di].childNodes[0].nodeValue + \"\" height=\"176px \" > </div>\n");
        sb.Append("}");
        sb.Append("}");
        // SetConte turns a node's offsets into the document's scroll position, so the chosen
        // node's area is brought into view.
        sb.Append("function SetConte(left, top) {");
        sb.Append("document.documentElement.scrollTop = top ;");
        sb.Append("document.documentElement.scrollLeft = left ;");
        sb.Append("}");
    }
    private void GetMove()
    {

    }
}
