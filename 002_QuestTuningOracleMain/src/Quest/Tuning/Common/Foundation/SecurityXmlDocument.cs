using System.Xml;

namespace Quest.Tuning.Common.Foundation
{
  /// <summary>
  /// An XML document that resolves no external entities or DTDs.
  /// </summary>
  public class SecurityXmlDocument : XmlDocument
  {
    public SecurityXmlDocument()
    {
      XmlResolver = null;
    }
  }
}
