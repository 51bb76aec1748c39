/*
 * Sends text to a remote profanity filter and returns the filtered text through a callback. Check
 * starts a coroutine on the lazily created singleton. The coroutine builds a form-encoded POST,
 * signs it with HMAC-SHA256 in the Authorization header, waits for the reply and pulls err_code
 * and filter_text from it with a regex. A network error, an unmatched body or a nonzero code gives
 * error=true with the original text; otherwise the callback gets false and the filtered text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System;
using System.Text;
using System.Text.RegularExpressions;

public class ProfanityMgr : MonoBehaviour {
    private const string dest_url = "http://textfilter.example/api/v1/profanity";
    private const string auth_dest = "textfilter.example";
    private const string auth_path = "/api/v1/profanity";
    private const string auth_key = "YOUR_AUTH_KEY";
    private const string app_id = "YOUR_APP_ID";

    /// <summary>
    /// Group 1 captures the err_code digits and group 2 the filter_text string, allowing backslash
    /// escapes inside it; err_code must appear before filter_text for a match.
    /// </summary>
    private static readonly Regex PROFANITY_PARTTEN = new Regex("\"err_code\":(\\d{1,}).*?\"filter_text\":\"((?:[^\"\\\\]|\\\\.)*)\"");
    
    private static ProfanityMgr s_instance;
    public static ProfanityMgr Instance {
        get {
            // Created on first access and kept across scene loads, so coroutines started by Check
            // keep running after a scene change.
            if (s_instance == null) {
                s_instance = new GameObject("ProfanityMgr").AddComponent<ProfanityMgr>();
                DontDestroyOnLoad(s_instance);
            }

            return s_instance;
        }
    }

    public delegate void HandleCheckRsp(bool error, string filterResult, object paramFromUpper);
    public void Check(string content, HandleCheckRsp onCheckRspHandle, object param = null) {
        Coroutine co = StartCoroutine(RequestCheck(content, onCheckRspHandle, param));
    }

    private string Authorization(string content, string key) {
        var encoding = new UTF8Encoding();
        var keyByte = encoding.GetBytes(key);
        using (var hmacsha256 = new HMACSHA256(keyByte)) {
            var messageBytes = encoding.GetBytes(content);
            byte[] hash = hmacsha256.ComputeHash(messageBytes);
            var result = Convert.ToBase64String(hash);
            return result;
        }
    }

    private string Authorization(string content) {
        // The signed string is method, host and path, each followed by a newline, then the exact
        // form body, so the body must not change after signing.
        string content2sign = "POST" + "\n"
            + auth_dest + "\n"
            + auth_path + "\n"
            + content;

        return Authorization(content2sign, auth_key);
    }

    private string GetTimestamp() {
        var currentTimestamp = DateTime.UtcNow;
        var output = currentTimestamp.ToString("yyyy-MM-dd'T'HH:mm:ssZ");
        return output;
    }

    private IEnumerator RequestCheck(string content, HandleCheckRsp handle, object handlerID) {
        float startTime = Time.time;
        string timestamp = GetTimestamp();
        string postData = string.Format("app_id={0}&text={1}&timestamp={2}",
            app_id,
            Uri.EscapeDataString(content).Replace("%20", "+"),
            timestamp.Replace("+", "%2B")
        );
        byte[] postDataBytes = Encoding.UTF8.GetBytes(postData);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers["content-type"] = "application/x-www-form-urlencoded";
        headers["User-Agent"] = "Mozilla/5.0";
        headers["Accept"] = "application/json";
        headers["Authorization"] = Authorization(postData);
        WWW request = new WWW(dest_url, postDataBytes, headers);
        yield return request;

        if (request.error != null) {
            Debug.LogWarning("request 获取失败, err:" + request.error);
            handle(true, content, handlerID);
            request.Dispose();
        } else {
            Match match = PROFANITY_PARTTEN.Match(request.text);
            // The callback still fires here, with the unfiltered input.
            if (!match.Success || match.Groups.Count < 2) {
                Debug.LogWarning("请求结果返回错误格式, 缺少必要参数, rsp:");
                handle(true, content, handlerID);
                request.Dispose();
            } else {
                int errorCode = int.Parse(match.Groups[1].Value);
                // Regex.Unescape turns escapes such as \" back into plain characters.
                string filterResult = Regex.Unescape(match.Groups[2].Value);
                if (errorCode != 0) {
                    Debug.LogWarning("请求结果返回错误错误, err_code:" + filterResult);
                    handle(true, content, handlerID);
                    request.Dispose();
                } else {
                    Debug.Log("请求时间: " + (Time.time - startTime));
                    // Only this branch passes the filtered text; every branch disposes the request
                    // after calling the callback.
                    handle(false, filterResult, handlerID);
                    request.Dispose();
                }
            }
        }
    }
}
