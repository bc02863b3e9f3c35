// Stand-in for the Google Mobile Ads plug-in's request and size types: what admobScript builds and passes.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private readonly List<string> keywords = new List<string>();
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        private Gender gender;
        private DateTime? birthday;
        private bool? childDirected;

        public class Builder
        {
            private readonly AdRequest request = new AdRequest();

            public Builder AddKeyword(string keyword) { request.keywords.Add(keyword); return this; }
            public Builder SetGender(Gender gender) { request.gender = gender; return this; }
            public Builder SetBirthday(DateTime birthday) { request.birthday = birthday; return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.childDirected = tag; return this; }
            public Builder AddExtra(string key, string value) { request.extras[key] = value; return this; }
            /// <summary>
            /// Build returns the builder's one request, so later builder calls still change it; the
            /// plug-in's Build returns a new AdRequest each time.
            /// </summary>
            public AdRequest Build() { return request; }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        private readonly string name;
        private AdSize(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
