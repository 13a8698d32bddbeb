/*
 * Reads a session XML file into a list of ValidateRequest objects. Only AnkenFolder, AnkenID,
 * BoxBangou, BoxMidasi and JikenBangou are taken from each Requests/Request element. App uses only
 * the first entry of the list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Legal.Util.LXml;

namespace LXDSigValidator
{
    public class ValidateSession
    {
        List<ValidateRequest> _requests = new List<ValidateRequest>();

        /// <summary>
        /// A missing file is ignored and leaves previously loaded requests in place, because
        /// clearing happens only in the reader overload.
        /// </summary>
        public void Load( string filepath )
        {
            if( File.Exists( filepath ) )
            {
                using( var tReader = new StreamReader( filepath ) )
                {
                    this.Load( tReader );
                }
            }
        }

        /// <summary>
        /// 指定したテキストリーダを使って、セッションファイルを読み込む
        /// </summary>
        /// <param name="textreader"></param>
        public void Load( TextReader textreader )
        {
            // The list is cleared first, so a reload replaces rather than appends. Malformed XML,
            // or a root without a Requests element, is swallowed and leaves whatever was added so
            // far. A failure while building one request skips only that request.
            try
            {
                _requests.Clear();

                XDocument doc = XDocument.Load( textreader );
                if( doc.Root == null ) { return; }

                foreach( var reqElem in doc.Root.Element( "Requests" ).Elements( "Request" ) )
                {
                    try
                    {
                        ValidateRequest req;
                        req = new ValidateRequest()
                        {
                            AnkenFolder = reqElem.GetStringValue( "AnkenFolder" ),
                            AnkenID = reqElem.GetStringValue( "AnkenID" ),
                            BoxBangou = reqElem.GetStringValue( "BoxBangou" ),
                            BoxMidasi = reqElem.GetStringValue( "BoxMidasi" ),
                            JikenBangou = reqElem.GetStringValue( "JikenBangou" ),
                        };
                        _requests.Add( req );

                    }
                    catch { }
                }

            }
            catch { }

        }

        public List<ValidateRequest> Requests
        {
            get { return _requests; }
        }

    }
}
