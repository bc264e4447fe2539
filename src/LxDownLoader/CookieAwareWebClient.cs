using System;
using System.Net;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// Web client that sends one cookie container with each HTTP request and records the final
    /// response address.
    /// </summary>
    public class CookieAwareWebClient : WebClient
    {

        private Uri _responseUri;

        public CookieContainer Cookies { get; set; }
        public Uri Uri { get; set; }
        public Uri ResponseUri
        {
            get { return _responseUri; }
        }

        public CookieAwareWebClient() : this(new CookieContainer())
        { 
            
        }

        public CookieAwareWebClient(CookieContainer cookies)
        {
            this.Cookies = cookies;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);

            if (request is HttpWebRequest)
            {
                // This must run before the container is assigned, because it replaces Cookies with
                // a new container. Only cookies that match this address carry over.
                ClearCookiesVersion(address);
                (request as HttpWebRequest).CookieContainer = this.Cookies;                
            }
            HttpWebRequest HttpWReq = (HttpWebRequest)(request);
            //启动系统 GZip  
            HttpWReq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            
            return HttpWReq;
        }
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            // For HTTP this is the address after any redirects, so it can differ from the
            // requested one.
            this._responseUri = response.ResponseUri;

            return response;
        }
        /// <summary>
        /// 清除cookies 防止添加cookies时报告 ... Cookie 不是原始版本 ... 错误
        /// </summary>
        private void ClearCookiesVersion(Uri address)
        {
            CookieContainer cookieContainer = new CookieContainer();
            foreach (Cookie _cookie in this.Cookies.GetCookies(address))
            {
                // Setting version 0 lets Add accept the cookie, as the summary above says.
                _cookie.Version = 0;  
                cookieContainer.Add(_cookie); 
            }
            this.Cookies = cookieContainer;
        }
    }
    }
