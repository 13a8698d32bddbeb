/*
 * Serializes an IXStreamable object to XML under one named root element. It reads the object back
 * by handing it the first element of the input.
 */
using System;
using System.IO;

namespace Legal.Guardian.Model.Externalization
{
  /// <summary>
  /// 外部出力用Util。
  /// </summary>
  public static class ExternalizationUtil
  {
    /// <summary>
    /// IExternalizeをXML出力する。
    /// </summary>
    /// <param name="targetObject">出力対象</param>
    /// <param name="outputStream">出力先ストリーム</param>
    /// <param name="rootElementName">ルート要素名</param>
    public static void ExternalizeXmlTo(IXStreamable targetObject, Stream outputStream, string rootElementName)
    {
      // The element is disposed before the stream, so the root element is closed before the stream
      // is released.
      using (XmlExternalizeStream stream = new XmlExternalizeStream(outputStream))
      {
        using (IXExternalizeStreamElement elm = stream.CreateElement(rootElementName))
        {
          targetObject.ExternalizeTo(elm);
        }
      }
    }

    /// <summary>
    /// IExternalizeをXML入力する。
    /// </summary>
    /// <param name="inputStream">入力元ストリーム</param>
    /// <param name="targetObject">入力対象</param>
    public static void InternalizeXmlFrom(Stream inputStream, IXStreamable targetObject)
    {
      using (XmlInternalizeStream stream = new XmlInternalizeStream(inputStream))
      {
        using (IXInternalizeStreamElement elm = stream.ReadElement())
        {
          // An input with no element at all raises an exception instead of leaving the target
          // untouched.
          if (elm == null)
          {
            throw new Exception("ルート要素がありません");
          }
          targetObject.InternalizeFrom(elm);
        }
      }
    }
  }
}
