/*
 * Fetches site icons on a background thread and hands each result to NaviStation. Start runs Begin
 * on a new thread, and Begin goes through the host list trying /favicon.ico, then /favicon.png,
 * then the getfavicon.org service. It saves either the bytes or the error code and message left by
 * the last DoGetImage call. DoGetImage and Begin share mErrorCode and mError, so a failure must be
 * read right after its final attempt. Processed entries are grouped ten to a transaction on the
 * connection from SQLiteHelper, and Stop only makes the loop skip the remaining entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data.SQLite;
using System.Net;
using System.IO;
using System.Drawing;

namespace Xilium.CefGlue.Demo
{
    class FavIconNetBugs
    {
        /// <summary>
        /// Checked by Begin before each entry; once set, later entries are skipped, but the loop
        /// still runs to the end and the final commit still happens.
        /// </summary>
        bool mStop = false;
        /// <summary>
        /// Overwritten at the start of every DoGetImage call, so this initial 200 never reaches a
        /// save.
        /// </summary>
        int mErrorCode = 200;
        String mError;
        DateTime LastDate = DateTime.Now;

        public FavIconNetBugs(){}


        public void Start(){

            // Start returns at once; the thread is not kept, so nothing can join or wait for it.
            Thread vThread = new Thread( Begin);
            vThread.Start();

        }

        public void Stop() {
            mStop = true;
        }

        void Begin() {

            // Keys are the ids passed back to the save calls, and values are the host names used
            // to build URLs.
            Dictionary<long, String> vList = NaviStation.NoImageItem();
            SQLiteConnection vDB = SQLiteHelper.GetNetBugsDBConnection();
            // Counts entries handled in the open transaction; it is committed when the count
            // reaches 10.
            int vTrans = 0;
            SQLiteTransaction vT=null;

            for (int i = 0; i < vList.Count; i++)
            {
                // An exception from any step is swallowed, so the loop moves to the next entry
                // with the transaction and count unchanged.
                try
                {
                    if (vTrans == 0 && vT==null)
                    {
                        vT = vDB.BeginTransaction();
                    }

                    if (!mStop)
                    {
                        String vWwwPrefix = null;
                        KeyValuePair<long, String> vItem = vList.ElementAt(i);
                        if (vItem.Value.StartsWith("www."))
                        {
                            vWwwPrefix = "";
                        }
                        else
                        {
                            vWwwPrefix = "www.";
                        }

                        String vUri = "http://" + vWwwPrefix + vItem.Value + "/favicon.ico";
                        byte[] vBytes = DoGetImage(vUri);
                        if (vBytes == null)
                        {
                            vUri = "http://" + vWwwPrefix + vItem.Value + "/favicon.png";
                            vBytes = DoGetImage(vUri);
                        }
                        if (vBytes == null)
                        {
                            // The icon service is asked only after both direct files fail, and it
                            // gets the longer timeout in DoGetImage.
                            vUri = "http://www.getfavicon.org/get.pl?url=http://" + vWwwPrefix + vItem.Value;
                            vBytes = DoGetImage(vUri);
                        }
                        if (vBytes != null)
                        {
                            NaviStation.SaveFavIcon(vItem.Key, vBytes);
                        }
                        else
                        {
                            // The code and message come from the icon service request, because it
                            // was the last DoGetImage call.
                            NaviStation.SaveErrorCode(vItem.Key, mErrorCode, mError);
                        }
                        // Only entries actually handled count, so after Stop the count stays below
                        // 10 and the commit below is left to the end.
                        vTrans++;
                    }
                    if (vTrans == 10)
                    {
                        if (vT != null)
                        {
                            vT.Commit();
                            vT = null;
                        }
                        vTrans = 0;
                    }
                }
                catch (Exception) {
                }
            }
            // Commits the last partial batch, for example 23 entries leave 3 uncommitted after two
            // commits of 10.
            if (vT != null)
            {
                vT.Commit();
                vT = null;
            }
            if (vList != null)
            {
                vList.Clear();
            }
        }

        public byte[] DoGetImage(String url) {

            HttpWebRequest vRequest = null;
            HttpWebResponse vHttpWebResponse = null;
            Stream vResStream = null;
            byte[] vBuffer = null;

            byte[] vRetBuffer = null;

            // Reset on every call, so the code and message saved for a failed entry come from its
            // last attempt, the icon service. A non-OK status that throws nothing also leaves 0.
            mErrorCode = 0;
            mError = null;

            try
            {
                int vRecvLen = 0;
                int vReceived = 0;


                vRequest = (HttpWebRequest)WebRequest.Create(url);
                vRequest.ServicePoint.Expect100Continue = false;
                vRequest.Method = "GET";
                vRequest.KeepAlive = true;

                // The service gets 6000 ms and the site's own files get 1000 ms.
                if (url.IndexOf(".getfavicon.") >= 0)
                {
                    vRequest.Timeout = 1000 * 6;
                }
                else {
                    vRequest.Timeout = 1000;
                }

                if (url.IndexOf("ico")>=0) {
                    vRequest.ContentType = "image/x-icon";
                } else if (url.IndexOf("png") >= 0)
                {
                    vRequest.ContentType = "image/png";
                }
                else
                {
                    vRequest.ContentType = "image/x-icon";
                }

                vHttpWebResponse = (HttpWebResponse)vRequest.GetResponse();

                if (vHttpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    // Other content types, such as an HTML error page, leave vRetBuffer null with
                    // mErrorCode still 0.
                    if ( vHttpWebResponse.ContentType.IndexOf("image") >= 0 
                        || vHttpWebResponse.ContentType.IndexOf("octet-stream") >= 0
                        ) {
                        // A ContentLength of 1500 gives a 1500-byte buffer; an unknown length (-1)
                        // or 50000 gives 32768 bytes, so longer bodies are cut at that size.
                        int vMaxLen = 1024 * 32;
                        if (vHttpWebResponse.ContentLength > 0 && vHttpWebResponse.ContentLength <= vMaxLen)
                        {
                            vBuffer = new byte[vHttpWebResponse.ContentLength];
                        }
                        else
                        {
                            vBuffer = new byte[vMaxLen];
                        }
                        vResStream = vHttpWebResponse.GetResponseStream();

                        // Reads until the stream ends or the buffer is full, whichever comes
                        // first.
                        vRecvLen = vResStream.Read(vBuffer, vReceived, vBuffer.Length);
                        while (vRecvLen > 0)
                        {
                            vReceived += vRecvLen;
                            if (vBuffer.Length <= vReceived)
                            {
                                break;
                            }
                            vRecvLen = vResStream.Read(vBuffer, vReceived, vBuffer.Length - vReceived);
                        }

                        // Trims to the bytes actually received, which can be fewer than the buffer
                        // size.
                        vRetBuffer = new byte[vReceived];
                        Buffer.BlockCopy(vBuffer, 0, vRetBuffer, 0, vRetBuffer.Length);
                    }
                    vHttpWebResponse.Close();

                    // Nulling the response after closing it keeps the finally block from closing
                    // it a second time.
                    vHttpWebResponse = null;
                    vRequest = null;
                }
            }catch( Exception e )
            {
                mError = e.Message;
                if (e.Message != null)
                {
                    String s = e.Message;
                    int ind1 = s.IndexOf('(');
                    int ind2 = s.IndexOf(')');
                    // A message such as "The remote server returned an error: (404) Not Found."
                    // yields 404. Without a "(" and ")" pair around a number, mErrorCode is 0.
                    if (ind2 > ind1)
                    {
                        String vlStr = s.Substring(ind1 + 1, ind2 - ind1 - 1);
                        int.TryParse(vlStr, out mErrorCode);
                    }
                }
            }
            finally
            {
                vBuffer = null;
                // Runs on every path, including after an exception, so the stream and response are
                // closed.
                if (vResStream != null)
                {
                    vResStream.Close();
                }
                if (vHttpWebResponse != null)
                {
                    vHttpWebResponse.Close();
                }
            }

            // Bytes that the image decoder rejects are dropped, so the caller gets null with
            // mErrorCode left at 0.
            if (vRetBuffer!=null && !IsImage(vRetBuffer) ) {
                vRetBuffer = null;
            }
            return vRetBuffer;
        }

        /// <summary>
        /// Returns true only for a non-null string ending in ".ico" or ".png", compared
        /// case-sensitively.
        /// </summary>
        private bool IsIcon(String ResponseUri) {

            bool vRes = false;

            if (ResponseUri != null)
            {
                if (ResponseUri.EndsWith(".ico") || ResponseUri.EndsWith(".png"))
                {
                    vRes = true;
                }
            }
            return vRes;
        }

        /// <summary>
        /// Treats the buffer as an image only if Image.FromStream can decode it; decoding errors
        /// give false, and the image and stream are disposed either way.
        /// </summary>
        public static bool IsImage(byte[] buffer) {

            bool blRes = false;
            MemoryStream ms = null;
            Image img = null;

            try
            {
                ms = new MemoryStream(buffer);
                img = Image.FromStream(ms);
                
                if (img != null)
                {
                    blRes = true;
                }

            }catch( Exception  ){

                blRes = false;
            }finally {

                if (img != null)
                {
                    img.Dispose();
                }
                if (ms != null)
                {
                    ms.Dispose();
                }
            }

            return blRes;

        }

    }
}
