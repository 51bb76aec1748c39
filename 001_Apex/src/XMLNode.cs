/*
 * Holds one XML element in a tree: its tag, optional text, parent link, child nodes in an untyped
 * list, and attributes by name.
 */
using System.Collections;
using System.Collections.Generic;

public class XMLNode {
    public string tagName;
    public string textValue = string.Empty;
    public bool hasTextValue;
    public XMLNode parentNode;
    public ArrayList children;
    public Dictionary<string, string> attributes;

    public XMLNode() {
        tagName = "";
        parentNode = null;
        children = new ArrayList();
        attributes = new Dictionary<string, string>();
    }
}
