/*
 * Helpers for the profiler upload: Upload copies a stream to an FTP server, and GetUnixTimestamp
 * and EscapeFileName build the upload file name.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;

public class FtpUtil
{
    public static void Upload(string filename, Stream contentStream, string server, string username, string password, string initialPath)
    {
        if(!server.StartsWith(@"ftp://"))
            server = @"ftp://" + server;
        var finalDest = new Uri(server + "/" + Path.Combine(initialPath, filename));
        FtpWebRequest ftpRequest = FtpWebRequest.Create(finalDest) as FtpWebRequest;
        ftpRequest.Credentials = new NetworkCredential(username, password);
        ftpRequest.KeepAlive = false;
        ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
        ftpRequest.UseBinary = true;
        ftpRequest.ContentLength = contentStream.Length;

        // generic stream copy...
        int bufferSize = 2048;
        byte[] buffer = new byte[bufferSize];
        int readBytes = 0;
        Stream requestStream = null;
        try
        {
            requestStream = ftpRequest.GetRequestStream();
            readBytes = contentStream.Read(buffer, 0, bufferSize);
            while(readBytes != 0)
            {
                requestStream.Write(buffer, 0, readBytes);
                readBytes = contentStream.Read(buffer, 0, bufferSize);
            }
            requestStream.Close();
            contentStream.Close();
        }
        catch(Exception e)
        {
            if(requestStream != null)
                requestStream.Close();
            contentStream.Close();
            Debug.LogError("ftp failure - " + e.Message);
            throw e;
        }
    }

    public static uint GetUnixTimestamp()
    {
        // Whole seconds since the Unix epoch in UTC, truncated to uint.
        return (uint)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
    }

    /// <summary>
    /// Removes each forbidden character, then any run of characters above 0x80; for example,
    /// "A:B?é.txt" becomes "AB.txt".
    /// </summary>
    public static string EscapeFileName(string fileName)
    {
        var filtered = fileName;
        var forbidden = @":/\:*?""<>|";
        foreach(var c in forbidden)
        {
            filtered = filtered.Replace(c.ToString(), string.Empty);
        }

        filtered = Regex.Replace(filtered, @"[^\x00-\x80]+", string.Empty);
        return filtered;
    }
}
