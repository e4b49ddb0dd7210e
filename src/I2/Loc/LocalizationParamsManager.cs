/*
 * Keeps a serialized list of name/value parameters on a GameObject and lets callers read or write
 * them by name. After a write it can re-run the Localize component on the same GameObject. Every
 * getter does the same first-match linear search over _Params and returns null when nothing
 * matches. Every setter overwrites the first entry with the given name or appends a new one. When
 * localize is true, the setter then calls one of the refresh helpers. Those helpers look up
 * Localize with GetComponent on each call and differ only in passing true or false to its
 * OnLocalize.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace I2.Loc
{
    public class LocalizationParamsManager : MonoBehaviour, ILocalizationParamsManager
    {
		/// <summary>
		/// Names are compared with string ==, so matching is ordinal and case-sensitive: "Score"
		/// and "score" are separate entries. If two entries share a name, every getter and setter
		/// uses only the one with the lower index. The later one is never read or changed through
		/// this class.
		/// </summary>
		[SerializeField] public List<ParamValue> _Params = new List<ParamValue>();

		/// <summary>
		/// A value type, so an element read from the list through its indexer is a copy; the
		/// setters write changes back explicitly.
		/// </summary>
		[System.Serializable]
        public struct ParamValue
        {
            /// <summary>
            /// A null Name matches only a null paramName, since == on two null strings is true.
            /// </summary>
            public string Name;
            public string Value;
        }

		/// <summary>
		/// Returns the Value of the first entry whose Name equals paramName, or null if _Params is
		/// null or no entry matches. A matching entry whose Value is null also gives null, so a
		/// null result does not prove the name is absent. Example: with [{A,"1"},{B,"2"}], "B"
		/// returns "2" and "C" returns null.
		/// </summary>
		public string GetParameterValue(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Same search and results as GetParameterValue.
		/// </summary>
		public string FindParameterValue(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Same search and results as GetParameterValue.
		/// </summary>
		public string GetParamValue(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Same search and results as GetParameterValue.
		/// </summary>
		public string LookupParameterValue(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Same search and results as GetParameterValue.
		/// </summary>
		public string GetParameter(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Same search and results as GetParameterValue.
		/// </summary>
		public string ReadParameterValue(string paramName) {
            if (_Params != null)
                for (int i = 0, imax = _Params.Count; i < imax; ++i)
                    if (_Params[i].Name == paramName)
                        return _Params[i].Value;

            return null;
        }

		/// <summary>
		/// Updates or adds paramName, then calls OnLocalize if localize is true. Example: on
		/// [{A,"1"},{B,"2"}], ("B","5") rewrites index 1 to {B,"5"}, while ("C","3") appends
		/// {C,"3"} at index 2.
		/// </summary>
		public void SetParameterValue(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            // _Params must be non-null here: unlike the getters, this loop reads Count without
            // checking for null.
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    // Copy, modify, store back: assigning _Params[i].Value directly would not
                    // compile, and changing param alone would leave the list as it was.
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    // Stops at the first match, so any later entry with the same name keeps its
                    // old value.
                    break;
                }

            // Reached only when no name matched, so each call adds at most one entry.
            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            // The list is changed whether or not localize is true; the flag only decides whether
            // the Localize component is re-run.
            if (localize)
                OnLocalize();
        }

		/// <summary>
		/// Same update as SetParameterValue, refreshing through OnLocalize, which passes true.
		/// </summary>
		public void SetParameterValueAndLocalize(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                OnLocalize();
        }

		/// <summary>
		/// Same update; refreshes through RefreshLocalization, which passes false.
		/// </summary>
		public void SetParameter(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                RefreshLocalization();
        }

		/// <summary>
		/// Same update; refreshes through ForceRefreshTarget, which passes true.
		/// </summary>
		public void SetParameterForced(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                ForceRefreshTarget();
        }

		/// <summary>
		/// Same update; refreshes through UpdateTarget, which passes false.
		/// </summary>
		public void SetParameterAndUpdate(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                UpdateTarget();
        }

		/// <summary>
		/// Same update; refreshes through ForceRefresh, which passes true.
		/// </summary>
		public void SetParamValue(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                ForceRefresh();
        }

		/// <summary>
		/// Same update; refreshes through RefreshLocalization, which passes false.
		/// </summary>
		public void SetParameterAndRefresh(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                RefreshLocalization();
        }

		/// <summary>
		/// Same update; refreshes through ForceLocalizeTarget, which passes true.
		/// </summary>
		public void AssignParameterForced(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                ForceLocalizeTarget();
        }

		/// <summary>
		/// Same update; refreshes through ForceRefresh, which passes true.
		/// </summary>
		public void AssignParameter(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                ForceRefresh();
        }

		/// <summary>
		/// Same update; refreshes through RefreshLocalize, which passes false.
		/// </summary>
		public void AssignParameterValue(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                RefreshLocalize();
        }

		/// <summary>
		/// Same update; refreshes through ForceUpdateTarget, which passes true.
		/// </summary>
		public void UpdateParameterValue(string paramName, string paramValue, bool localize = true) {
            bool found = false;
            for (int i = 0, imax = _Params.Count; i < imax; ++i)
                if (_Params[i].Name == paramName)
                {
                    ParamValue param = _Params[i];
                    param.Value = paramValue;

                    _Params[i] = param;
                    found = true;
                    break;
                }

            if (!found)
                _Params.Add(new ParamValue() { Name = paramName, Value = paramValue });

            if (localize)
                ForceUpdateTarget();
        }

		/// <summary>
		/// Looks up Localize on this GameObject on every call and runs its OnLocalize with true.
		/// When the GameObject has no Localize, nothing happens.
		/// </summary>
		public void OnLocalize() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same as OnLocalize, passing true.
		/// </summary>
		public void ForceRefresh() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same as OnLocalize, passing true.
		/// </summary>
		public void ForceRefreshTarget() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same as OnLocalize, passing true.
		/// </summary>
		public void ForceLocalizeTarget() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same as OnLocalize, passing true.
		/// </summary>
		public void ForceUpdateTarget() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same as OnLocalize, passing true.
		/// </summary>
		public void ForceLocalize() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(true);
            }

		/// <summary>
		/// Same lookup as OnLocalize, but passes false to Localize.OnLocalize.
		/// </summary>
		public void RefreshTarget() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(false);
            }

		/// <summary>
		/// Same as RefreshTarget, passing false.
		/// </summary>
		public void RefreshLocalize() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(false);
            }

		/// <summary>
		/// Same as RefreshTarget, passing false.
		/// </summary>
		public void UpdateTarget() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(false);
            }

		/// <summary>
		/// Same as RefreshTarget, passing false.
		/// </summary>
		public void RefreshLocalization() {
                Localize loc = GetComponent<Localize>();
                if (loc != null)
                    loc.OnLocalize(false);
            }
	}
}
