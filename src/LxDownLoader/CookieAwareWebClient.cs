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
                // The cookies that match this address are set to version 0 in the caller's own
                // container, which then goes with the request.
                ClearCookiesVersion(address);
                (request as HttpWebRequest).CookieContainer = this.Cookies;                
                //启动系统 GZip  
                (request as HttpWebRequest).AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            
            return request;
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
            foreach (Cookie _cookie in this.Cookies.GetCookies(address))
            {
                // GetCookies gives the container's own cookies, so this changes them in place.
                _cookie.Version = 0;  
            }
        }
    }
    }
