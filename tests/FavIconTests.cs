/*
 * Checks that FavIconNetBugs fetches an icon for each NaviStation domain and stores either the
 * image bytes or an error code. All HTTP goes through a TestServer set as the default proxy, so
 * requests for made-up hosts reach its handler, which answers by host and path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using Xilium.CefGlue.Demo;
using Xunit;

namespace Browser.Tests
{
    public class FavIconTests
    {
        [Fact]
        public void EachSiteGetsItsIconOrTheErrorCodeOfItsLastTry()
        {
            var png = new MemoryStream();
            new Bitmap(16, 16).Save(png, ImageFormat.Png);
            byte[] icon = png.ToArray();
            using (var proxy = new TestServer(c =>
            {
                string site = c.Request.Url.Host + c.Request.Url.AbsolutePath;
                if (site == "www.good.test/favicon.ico")
                    TestServer.Send(c, icon, "image/x-icon");
                else if (site == "www.text.test/favicon.ico")
                    TestServer.Send(c, Encoding.UTF8.GetBytes("not an image"), "image/x-icon");
                else
                    c.Response.StatusCode = 404;
            }, "*"))
            {
                Ui.Run(() =>
                {
                    Db.Clear("NaviStation");
                    long good = SQLiteHelper.InsertEntity(new NaviStationEntity { Domain = "good.test" });
                    long bad = SQLiteHelper.InsertEntity(new NaviStationEntity { Domain = "bad.test" });
                    long text = SQLiteHelper.InsertEntity(new NaviStationEntity { Domain = "text.test" });
                    // Routes the fetcher's requests to the test server.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + proxy.Port);
                    try
                    {
                        new FavIconNetBugs().Start();
                        // Waits until every row has either an icon or an error code.
                        Ui.WaitFor(() => 0L.Equals(Db.Scalar("SELECT COUNT(*) FROM NaviStation WHERE FavIcon IS NULL AND ErrorCode IS NULL")));
                    }
                    finally
                    {
                        // Cleared in finally so that a failure doesn't route later tests' requests
                        // to a closed server.
                        WebRequest.DefaultWebProxy = null;
                    }
                    Assert.Equal(icon, Db.Scalar("SELECT FavIcon FROM NaviStation WHERE ID=" + good));
                    Assert.Equal(404L, Db.Scalar("SELECT ErrorCode FROM NaviStation WHERE ID=" + bad));
                    // text.test's favicon.ico answers with non-image bytes, so no icon is kept.
                    // Its 404 can only come from another request that fell to the handler's 404
                    // branch.
                    Assert.Equal(DBNull.Value, Db.Scalar("SELECT FavIcon FROM NaviStation WHERE ID=" + text));
                    Assert.Equal(404L, Db.Scalar("SELECT ErrorCode FROM NaviStation WHERE ID=" + text));
                });
            }
        }
    }
}
