/*
 * Buffers text in memory like StringWriter, but reports the encoding passed to its constructor.
 */
using System.IO;
using System.Text;
using UnityEngine;

public class StringWriterWithEncoding : StringWriter
{
    private Encoding _encoding;
 
    public StringWriterWithEncoding(Encoding encoding) : base()
    {
        _encoding = encoding;
    }
 
    public override Encoding Encoding
    {
        get { return _encoding; }
    }
}
