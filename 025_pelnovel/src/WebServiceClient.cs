/*
 * Wraps a set of XML-over-HTTP calls to one server, all sharing a login session held in the
 * instance fields. ConfigureConnection has to succeed first. It posts the credentials, pulls a
 * session identifier out of the reply and only then sets the server URI that every other call
 * checks before sending. Each request method builds an envelope by joining LookupString text with
 * escaped arguments, posts it as ASCII and reads the whole reply. It then returns that reply raw,
 * cuts one segment out between two markers, or compares a cut value with a fixed string.
 * ClearSession ends the session and empties the shared state.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security;

/// <summary>
/// Holds one session at a time. The instance counts as logged in when _serverUri is non-null and
/// _sSessionId is non-empty, and every request method tests exactly that pair before building
/// anything. Methods return strings or bools that fall back to a default rather than throwing, so
/// callers see failure only as an empty or default result.
/// </summary>
class WebServiceClient
{
    /// <summary>
    /// Base address that every request path is resolved against, and null while logged out. Only
    /// ConfigureConnection sets it, and only after the returned session identifier parses as a
    /// GUID. ClearSession resets it to null, and so does a rejected login.
    /// </summary>
    private Uri _serverUri;

    /// <summary>
    /// Session identifier, written unescaped into most envelopes. It is either empty or text that
    /// Guid.Parse accepted, because ConfigureConnection empties it whenever that parse fails.
    /// </summary>
    private string _sSessionId;

    /// <summary>
    /// Project identifier copied unescaped into most envelopes. It is assigned only when Guid.Parse
    /// accepts the value; otherwise it keeps what it held before, which starts as empty.
    /// </summary>
    private string _sProjectID;

    /// <summary>
    /// User ID kept after a successful login so that SubmitBatchRequest and SendDetailedRequest can
    /// resend it, escaped, inside their envelopes.
    /// </summary>
    private string _sUserID;

    /// <summary>
    /// Password stored next to the user ID on successful login and resent, escaped, by
    /// SubmitBatchRequest and SendDetailedRequest. ClearSession and a rejected login empty it.
    /// </summary>
    private string _sPassword;

    /// <summary>
    /// Workspace identifier, GUID-checked like the project ID. The batch calls write it with
    /// different wrapper strings than the other calls.
    /// </summary>
    private string _sWorkspaceID;

    /// <summary>
    /// Starts logged out. Until ConfigureConnection succeeds, every request method sees the null
    /// URI or the empty session and returns its default without touching the network.
    /// </summary>
    public WebServiceClient()
    {
        _sSessionId = string.Empty;
        _sUserID = string.Empty;
        _sPassword = string.Empty;

        _serverUri = null;
        _sProjectID = string.Empty;
        _sWorkspaceID = string.Empty;
    }

    /// <summary>
    /// Posts the escaped id together with the session, project and workspace, and returns the text
    /// between the start marker LookupString(28155) and the end marker LookupString(28158). The
    /// while(true) runs at most once, since every path ends in break; it works as a block that can
    /// be left early. The result is empty when logged out, when the request throws, or when either
    /// marker is absent.
    /// </summary>
    public string QueryStatus(string id)
    {
        string reply = string.Empty;

        while (true)
        {
            // Both checks stop a call made before a successful ConfigureConnection. Breaking here
            // returns the initial empty reply with no network access.
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            // Any failure while building, sending or reading leaves reply empty. The caller cannot
            // tell a network error apart from an empty answer.
            try
            {
                // The endpoint path 24663 is resolved relative to _serverUri by the Uri(Uri,
                // string) combining rules. Whether the base address ends in a slash therefore
                // decides whether its last path segment is kept or replaced.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                // The header is the per-operation part of the transport setup. Every method passes
                // its own LookupString entry here, while the method, content type and protocol
                // version come from the same shared entries.
                request.Headers.Add(ResourceStrings.LookupString(28548));
                request.ProtocolVersion = HttpVersion.Version11;
                // GetRequestStream opens the connection, so everything before it only configures
                // the request. From here on, any exception lands in the empty catch and reply
                // stays as it was.
                Stream stream = request.GetRequestStream();
                // Encoding.ASCII turns every character outside the ASCII range into a question
                // mark. Argument text with accented or other non-ASCII characters therefore
                // reaches the server altered.
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                // The envelope is built in a fixed order: shared header blocks, the session
                // identifier, a per-operation block (28182 here), project, workspace, the
                // operation's own arguments, then the shared trailer 28121 and 28116. Moving any
                // append changes the document the server receives.
                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                // Session, project and workspace identifiers go in unescaped. Each is either empty
                // or a value that Guid.Parse accepted, so only hex digits, hyphens and the
                // brackets or braces GUID formats allow can appear.
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(28182));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // SecurityElement.Escape replaces <, >, &, double quote and apostrophe with entity
                // references. The caller's text therefore stays character data inside its wrapping
                // element.
                postString.Append(ResourceStrings.LookupString(28050) + SecurityElement.Escape(id) + ResourceStrings.LookupString(28066));
                postString.Append(ResourceStrings.LookupString(28083));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                // Closing the writer flushes the buffered text into the request stream and closes
                // that stream. GetResponse is reached only after the body is complete.
                postStreamWriter.Close();

                // GetResponse throws WebException for error status codes as well as for network
                // faults. The catch swallows both, so a server error also ends in an empty result.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // Checking Contains before IndexOf means the Substring below never receives -1 as the
            // marker position.
            if (reply.Contains(ResourceStrings.LookupString(28155)))
            {
                // The cut starts 4 characters after the point where the start marker begins. With
                // the marker at index 30, the new string starts at index 34 of the old reply. Only
                // the first occurrence of the marker counts.
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(28155)) + 4);
                int endIndex = reply.IndexOf(ResourceStrings.LookupString(28158));
                // If no end marker follows the start, the result is empty rather than the
                // remaining tail. Example: after the first cut, text beginning "abc" with the end
                // marker at index 3 yields "abc".
                reply = (endIndex >= 0) ? reply.Substring(0, endIndex) : string.Empty;
            }
            else
            {
                // A reply without the start marker, including the empty reply left by a failed
                // request, is turned into an empty result instead of being passed on raw.
                reply = string.Empty;
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Same transport and extraction as QueryStatus, with header 28156 and operation block 27961.
    /// Entity, field and value are written in that order, each escaped. It returns the text between
    /// 28155 and 28158, or empty when logged out, on failure, or when a marker is missing.
    /// </summary>
    public string SendRecordRequest(string entity, string field, string value)
    {
        string reply = string.Empty;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(28156));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27961));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // Entity comes first here. SubmitMessageBody, SendDocument and SendUpdateRequest
                // write field, value, entity instead, using the same wrapper pairs 28006/28017,
                // 27789/27782 and 27800/27793.
                postString.Append(ResourceStrings.LookupString(28006) + SecurityElement.Escape(entity) + ResourceStrings.LookupString(28017));
                postString.Append(ResourceStrings.LookupString(27789) + SecurityElement.Escape(field) + ResourceStrings.LookupString(27782));
                postString.Append(ResourceStrings.LookupString(27800) + SecurityElement.Escape(value) + ResourceStrings.LookupString(27793));
                postString.Append(ResourceStrings.LookupString(27819));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // The extraction is identical to QueryStatus: a 4-character offset from the start
            // marker, then a cut at the first 28158, or empty if either marker is missing.
            if (reply.Contains(ResourceStrings.LookupString(28155)))
            {
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(28155)) + 4);
                int endIndex = reply.IndexOf(ResourceStrings.LookupString(28158));
                reply = (endIndex >= 0) ? reply.Substring(0, endIndex) : string.Empty;
            }
            else
            {
                reply = string.Empty;
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Posts the escaped reference under operation block 27902 and turns the reply into a bool. The
    /// value after marker 27771 and before 28158 is upper-cased and compared with
    /// LookupString(24918); only an exact match gives true. Being logged out, a failed request, a
    /// missing marker or a missing end marker all give false. A false result therefore does not
    /// tell a refusal apart from an error.
    /// </summary>
    public bool CheckAccessGranted(string reference)
    {
        string result = string.Empty;
        // fResult starts false, and the only assignment that can make it true is the comparison
        // near the end. Every earlier break returns false.
        bool fResult = false;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(27824));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27902));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // The reference is wrapped by the pair 27684/27720. ExtractTokenValue,
                // SubmitFormResult and ValidateAccount use the same pair for their reference
                // argument.
                postString.Append(ResourceStrings.LookupString(27684) + SecurityElement.Escape(reference) + ResourceStrings.LookupString(27720));
                postString.Append(ResourceStrings.LookupString(27741));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                result = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // A reply without marker 27771 ends the method here with false. This also covers the
            // empty result left by a swallowed exception.
            if (!result.Contains(ResourceStrings.LookupString(27771)))
            {
                break;
            }

            // The value starts 12 characters after the point where marker 27771 begins. A marker
            // at index 50 makes the value start at index 62 of the reply.
            result = result.Substring(result.IndexOf(ResourceStrings.LookupString(27771)) + 12);
            int endIndex = result.IndexOf(ResourceStrings.LookupString(28158));
            // With no end marker, the value is treated as unreadable and the method returns false
            // instead of comparing an open-ended tail.
            if (endIndex < 0)
            {
                break;
            }

            // ToUpper uses the current culture. The comparison that follows is exact, so any
            // whitespace or extra characters left inside the cut make the result false.
            result = result.Substring(0, endIndex).ToUpper();

            fResult = (result == ResourceStrings.LookupString(24918)) ? true : false;

            break;
        }

        return fResult;
    }

    /// <summary>
    /// The reply parsing is the same as CheckAccessGranted: marker 27771 plus 12, cut at 28158,
    /// upper-case, compare with 24918. Only the header 27766, the operation blocks 27571 and 27415,
    /// and the wrapper pair 27640/27395 around the escaped right differ.
    /// </summary>
    public bool VerifyAccessRights(string right)
    {
        string result = string.Empty;
        bool fResult = false;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(27766));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27571));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(27640) + SecurityElement.Escape(right) + ResourceStrings.LookupString(27395));
                postString.Append(ResourceStrings.LookupString(27415));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                result = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // As in CheckAccessGranted, a missing marker or a failed request ends the method with
            // false.
            if (!result.Contains(ResourceStrings.LookupString(27771)))
            {
                break;
            }

            result = result.Substring(result.IndexOf(ResourceStrings.LookupString(27771)) + 12);
            int endIndex = result.IndexOf(ResourceStrings.LookupString(28158));
            if (endIndex < 0)
            {
                break;
            }
            result = result.Substring(0, endIndex).ToUpper();

            // Only an exact match with the upper-cased value returns true. Anything else,
            // including an empty value between the markers, returns false.
            fResult = (result == ResourceStrings.LookupString(24918)) ? true : false;

            break;
        }

        return fResult;
    }

    /// <summary>
    /// Reads the whole file into memory and returns it as Base64. It does not use the session or
    /// the network. A missing path returns empty, and so does an existing empty file, so the result
    /// alone cannot tell the two apart. Exceptions from ReadAllBytes, such as access denied or a
    /// file deleted after the existence check, are not caught here and reach the caller.
    /// </summary>
    public string ReadFileAsBase64(string filePath)
    {
        string result = string.Empty;

        if (File.Exists(filePath))
        {
            byte[] fileBytes = File.ReadAllBytes(filePath);
            // Every 3 input bytes become 4 output characters, with padding at the end. A 300-byte
            // file gives a 400-character string, and a 301-byte file gives 404 characters.
            result = Convert.ToBase64String(fileBytes);
        }

        return result;
    }

    /// <summary>
    /// Starts from LookupString(27452) rather than empty. This default is returned when not logged
    /// in, and also when the request throws, because reply is only overwritten on success.
    /// </summary>
    public string ExtractTokenValue(string reference)
    {
        // Unlike the empty start in QueryStatus, this default survives into the result whenever
        // the request is skipped or throws.
        string reply = ResourceStrings.LookupString(27452);

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(27456));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27273));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // The reference goes under the shared wrapper pair 27684/27720. Header 27456 and
                // operation blocks 27273 and 27314 are what mark this request as its own
                // operation.
                postString.Append(ResourceStrings.LookupString(27684) + SecurityElement.Escape(reference) + ResourceStrings.LookupString(27720));
                postString.Append(ResourceStrings.LookupString(27314));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // Unlike QueryStatus, a reply without marker 27355 is returned whole, not emptied. The
            // caller gets either the extracted segment, the raw response body or the default
            // 27452.
            if (reply.Contains(ResourceStrings.LookupString(27355)))
            {
                // This cut keeps the start marker itself, because the substring begins at the
                // marker rather than after it.
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(27355)));
                // The end lies 10 characters past the point where 27345 begins, so up to 10
                // characters from that point stay in the result. A marker at index 40 of the
                // trimmed string keeps indices 0 through 49.
                reply = reply.Substring(0, reply.IndexOf(ResourceStrings.LookupString(27345)) + 10);
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Posts reference and data, escaped, under operation block 27158. It then builds the result
    /// from up to two segments of the reply instead of one. The result is empty when logged out,
    /// when the request fails or when the first marker 28155 is missing.
    /// </summary>
    public string SubmitFormResult(string reference, string data)
    {
        string reply = string.Empty;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(27374));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27158));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(27684) + SecurityElement.Escape(reference) + ResourceStrings.LookupString(27720));
                // Data uses the wrapper pair 27230/27241, shared with SendQuery and SendCommand.
                postString.Append(ResourceStrings.LookupString(27230) + SecurityElement.Escape(data) + ResourceStrings.LookupString(27241));
                postString.Append(ResourceStrings.LookupString(27237));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // The whole two-segment assembly depends on marker 28155. Without it the reply is
            // discarded, as in QueryStatus.
            if (reply.Contains(ResourceStrings.LookupString(28155)))
            {
                // Keeps the reply from the first 28155 onward with the marker included. This
                // differs from QueryStatus, which skips 4 characters past it.
                string extract = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(28155)));

                // The cut uses IndexOf on extract, which at this point holds only the first segment.
                extract = extract.Substring(0, extract.IndexOf(ResourceStrings.LookupString(27021)) + 5);

                // Whether the second marker 27015 appears anywhere in the reply decides the tail.
                // If present, the text from 27015 up to 8 characters past 27039 is appended. If
                // absent, the fixed string 27030 is appended.
                if (reply.Contains(ResourceStrings.LookupString(27015)))
                {
                    // This appends from the original reply, not from extract. The second
                    // segment therefore starts at the 27015 marker wherever it appears in the full
                    // reply.
                    extract += reply.Substring(reply.IndexOf(ResourceStrings.LookupString(27015)));
                    // The cut is taken on the combined extract. IndexOf therefore finds the first
                    // 27039 anywhere in it, including inside the first segment if it occurs there.
                    extract = extract.Substring(0, extract.IndexOf(ResourceStrings.LookupString(27039)) + 8);
                }
                else
                {
                    // Appending 27030 gives the result a fixed ending when the reply has no second
                    // segment, so the result always ends with one of two known closings.
                    extract += ResourceStrings.LookupString(27030);
                }

                // Whichever tail was chosen, the assembled extract replaces the raw reply as the
                // return value.
                reply = extract;
            }
            else
            {
                reply = string.Empty;
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Writes field, value and entity under operation block 27118. It returns the text after 28155
    /// plus 4 characters, up to 27021 rather than the 28158 that QueryStatus uses. The result is
    /// empty when logged out, on failure, or when either marker is absent.
    /// </summary>
    public string SubmitMessageBody(string entity, string field, string value)
    {
        string reply = string.Empty;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(27046));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(27118));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(27789) + SecurityElement.Escape(field) + ResourceStrings.LookupString(27782));
                postString.Append(ResourceStrings.LookupString(27800) + SecurityElement.Escape(value) + ResourceStrings.LookupString(27793));
                postString.Append(ResourceStrings.LookupString(28006) + SecurityElement.Escape(entity) + ResourceStrings.LookupString(28017));
                postString.Append(ResourceStrings.LookupString(26902));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            if (reply.Contains(ResourceStrings.LookupString(28155)))
            {
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(28155)) + 4);
                // The end marker here is 27021, the same one SubmitFormResult uses to close its
                // first segment. A reply that has only 28158 after the start gives an empty
                // result.
                int endIndex = reply.IndexOf(ResourceStrings.LookupString(27021));
                reply = (endIndex >= 0) ? reply.Substring(0, endIndex) : string.Empty;
            }
            else
            {
                reply = string.Empty;
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Same default and extraction as ExtractTokenValue. It differs in header 26942, operation
    /// block 26976 and the token wrapper pair 26794/26815. Nothing read from the reply is stored,
    /// so the instance's session fields stay as they were.
    /// </summary>
    public string ExtractSessionToken(string token)
    {
        // Starting from 27452 means a logged-out call or a swallowed exception returns that
        // default rather than empty.
        string reply = ResourceStrings.LookupString(27452);

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(26942));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(26976));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // The token wrapper 26794/26815 is shared with SendQuery, so both calls frame
                // their token argument the same way.
                postString.Append(ResourceStrings.LookupString(26794) + SecurityElement.Escape(token) + ResourceStrings.LookupString(26815));
                postString.Append(ResourceStrings.LookupString(26829));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            // As in ExtractTokenValue, a reply without 27355 is returned raw, and a match keeps
            // the marker plus the text up to 10 characters past 27345.
            if (reply.Contains(ResourceStrings.LookupString(27355)))
            {
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(27355)));
                reply = reply.Substring(0, reply.IndexOf(ResourceStrings.LookupString(27345)) + 10);
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Uses nested ifs instead of the single-pass loop but tests the same two conditions. The reply
    /// body is returned as read, with no marker extraction, so any parsing falls to the caller.
    /// Empty means logged out, a failed request or an empty body.
    /// </summary>
    public string SendQuery(string token, string data)
    {
        string reply = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                    request.Method = ResourceStrings.LookupString(24697);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(26839));
                    request.ProtocolVersion = HttpVersion.Version11;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(28667));
                    postString.Append(ResourceStrings.LookupString(28304));
                    postString.Append(ResourceStrings.LookupString(28322));
                    postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                    postString.Append(ResourceStrings.LookupString(28388));
                    postString.Append(ResourceStrings.LookupString(28169));
                    postString.Append(ResourceStrings.LookupString(28186));
                    postString.Append(ResourceStrings.LookupString(26648));
                    postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                    postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                    // Token and data are escaped separately and written in that order, token
                    // first, under operation block 26648.
                    postString.Append(ResourceStrings.LookupString(26794) + SecurityElement.Escape(token) + ResourceStrings.LookupString(26815));
                    postString.Append(ResourceStrings.LookupString(27230) + SecurityElement.Escape(data) + ResourceStrings.LookupString(27241));
                    postString.Append(ResourceStrings.LookupString(26689));
                    postString.Append(ResourceStrings.LookupString(28121));
                    postString.Append(ResourceStrings.LookupString(28116));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string responseData = responseReader.ReadToEnd();
                    // The full body is returned unparsed. Callers that need a segment must cut it
                    // themselves, unlike with QueryStatus or SubmitMessageBody.
                    reply = responseData;
                }
                catch
                {
                }
            }
        }

        return reply;
    }

    /// <summary>
    /// Raw-reply counterpart of SubmitMessageBody, using header 26730 and operation blocks 30611
    /// and 30660. Field, value and entity keep that order. It returns the whole body, or empty when
    /// logged out or when the request throws.
    /// </summary>
    public string SendDocument(string entity, string field, string value)
    {
        string reply = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                    request.Method = ResourceStrings.LookupString(24697);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(26730));
                    request.ProtocolVersion = HttpVersion.Version11;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(28667));
                    postString.Append(ResourceStrings.LookupString(28304));
                    postString.Append(ResourceStrings.LookupString(28322));
                    postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                    postString.Append(ResourceStrings.LookupString(28388));
                    postString.Append(ResourceStrings.LookupString(28169));
                    postString.Append(ResourceStrings.LookupString(28186));
                    postString.Append(ResourceStrings.LookupString(30611));
                    postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                    postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                    postString.Append(ResourceStrings.LookupString(27789) + SecurityElement.Escape(field) + ResourceStrings.LookupString(27782));
                    postString.Append(ResourceStrings.LookupString(27800) + SecurityElement.Escape(value) + ResourceStrings.LookupString(27793));
                    postString.Append(ResourceStrings.LookupString(28006) + SecurityElement.Escape(entity) + ResourceStrings.LookupString(28017));
                    postString.Append(ResourceStrings.LookupString(30660));
                    postString.Append(ResourceStrings.LookupString(28121));
                    postString.Append(ResourceStrings.LookupString(28116));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string responseData = responseReader.ReadToEnd();
                    reply = responseData;
                }
                catch
                {
                }
            }
        }

        return reply;
    }

    /// <summary>
    /// Posts to its own endpoint, 30701, with a separate envelope. The envelope carries the escaped
    /// attachment ID, the workspace, every FormParameter in the order given, the file type, and the
    /// stored user ID and password. The session identifier is not written into the body, yet the
    /// call still requires the logged-in state, since the credentials it resends are only stored by
    /// a successful login. It returns the raw reply or empty.
    /// </summary>
    public string SubmitBatchRequest(string attachmentId, string fileType, params FormParameter[] parameters)
    {
        string responseData = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(30701)));
                    request.Method = ResourceStrings.LookupString(24697);
                    // Setting Host replaces the Host header taken from the URI. The server
                    // therefore sees 30706 as the host name whatever address _serverUri holds.
                    request.Host = ResourceStrings.LookupString(30706);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(30489));
                    request.ProtocolVersion = HttpVersion.Version11;
                    // A Timeout of -1 waits for the response without limit. A server that accepts
                    // the connection but never answers keeps the calling thread blocked.
                    request.Timeout = -1;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    // This envelope starts with the same 28610 as the others, but continues with
                    // the 30539/30458 blocks instead of the shared 28667/28304 session header.
                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(30539));
                    postString.Append(ResourceStrings.LookupString(30458));
                    postString.Append(ResourceStrings.LookupString(30218));
                    postString.Append(ResourceStrings.LookupString(30244) + SecurityElement.Escape(attachmentId) + ResourceStrings.LookupString(30262));
                    postString.Append(ResourceStrings.LookupString(30273));
                    postString.Append(ResourceStrings.LookupString(30294));
                    // The workspace is wrapped by 30330/30090 here, not by the 28273/28033 pair
                    // the session-based calls use.
                    postString.Append(ResourceStrings.LookupString(30330) + _sWorkspaceID + ResourceStrings.LookupString(30090));
                    postString.Append(ResourceStrings.LookupString(30085));
                    postString.Append(ResourceStrings.LookupString(30120));
                    postString.Append(ResourceStrings.LookupString(30140));
                    postString.Append(ResourceStrings.LookupString(30156));
                    // With no parameters the loop appends nothing and the framing blocks around it
                    // still go out. A null array makes foreach throw, which the catch turns into
                    // an empty result.
                    foreach (FormParameter parameter in parameters)
                    {
                        // Each fragment escapes its own name and value, so the text is appended
                        // here without escaping it again.
                        postString.Append(parameter.ToXmlFragment());
                    }
                    postString.Append(ResourceStrings.LookupString(30172));
                    postString.Append(ResourceStrings.LookupString(30179));
                    postString.Append(ResourceStrings.LookupString(30194));
                    postString.Append(ResourceStrings.LookupString(29959));
                    postString.Append(ResourceStrings.LookupString(29995) + SecurityElement.Escape(fileType) + ResourceStrings.LookupString(30011));
                    // The stored credentials are escaped like caller input because, unlike the
                    // identifiers, they were never limited to GUID form.
                    postString.Append(ResourceStrings.LookupString(30006) + SecurityElement.Escape(_sUserID) + ResourceStrings.LookupString(30023));
                    postString.Append(ResourceStrings.LookupString(30035) + SecurityElement.Escape(_sPassword) + ResourceStrings.LookupString(30060));
                    postString.Append(ResourceStrings.LookupString(30072));
                    postString.Append(ResourceStrings.LookupString(29827));
                    postString.Append(ResourceStrings.LookupString(29847));
                    postString.Append(ResourceStrings.LookupString(29857));
                    postString.Append(ResourceStrings.LookupString(29872));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    // The raw body is returned without marker parsing, so the caller has to
                    // interpret the batch reply itself.
                    responseData = responseReader.ReadToEnd();
                }
                catch
                {
                }
            }
        }

        return responseData;
    }

    /// <summary>
    /// Sends the escaped id under operation block 29704, wrapped by the same 28050/28066 pair as
    /// QueryStatus. It extracts with the marker-inclusive 27355/27345 cut of ExtractTokenValue and
    /// starts from the same 27452 default.
    /// </summary>
    public string LookupRecordId(string id)
    {
        // The default is returned when logged out or after a swallowed exception. A reply without
        // 27355 is returned raw.
        string reply = ResourceStrings.LookupString(27452);

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(29915));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(29704));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(28050) + SecurityElement.Escape(id) + ResourceStrings.LookupString(28066));
                postString.Append(ResourceStrings.LookupString(29757));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                reply = responseReader.ReadToEnd();
            }
            catch
            {
            }

            if (reply.Contains(ResourceStrings.LookupString(27355)))
            {
                reply = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(27355)));
                // The extracted text runs from the start of 27355 to 10 characters past the start
                // of 27345, with both markers kept as far as that reach covers.
                reply = reply.Substring(0, reply.IndexOf(ResourceStrings.LookupString(27345)) + 10);
            }

            break;
        }

        return reply;
    }

    /// <summary>
    /// Raw-reply call carrying id and data. They use the same wrapper pairs QueryStatus uses for id
    /// and SubmitFormResult uses for data, under operation block 29814 and header 29762.
    /// </summary>
    public string SendCommand(string id, string data)
    {
        string reply = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                    request.Method = ResourceStrings.LookupString(24697);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(29762));
                    request.ProtocolVersion = HttpVersion.Version11;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(28667));
                    postString.Append(ResourceStrings.LookupString(28304));
                    postString.Append(ResourceStrings.LookupString(28322));
                    postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                    postString.Append(ResourceStrings.LookupString(28388));
                    postString.Append(ResourceStrings.LookupString(28169));
                    postString.Append(ResourceStrings.LookupString(28186));
                    postString.Append(ResourceStrings.LookupString(29814));
                    postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                    postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                    // Id comes before data in the envelope, and both are escaped.
                    postString.Append(ResourceStrings.LookupString(28050) + SecurityElement.Escape(id) + ResourceStrings.LookupString(28066));
                    postString.Append(ResourceStrings.LookupString(27230) + SecurityElement.Escape(data) + ResourceStrings.LookupString(27241));
                    postString.Append(ResourceStrings.LookupString(29626));
                    postString.Append(ResourceStrings.LookupString(28121));
                    postString.Append(ResourceStrings.LookupString(28116));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string responseData = responseReader.ReadToEnd();
                    // The body is returned as read. Empty means logged out, a failed request or an
                    // empty response.
                    reply = responseData;
                }
                catch
                {
                }
            }
        }

        return reply;
    }

    /// <summary>
    /// Raw-reply call shaped like SendDocument, differing only in header 29646 and operation blocks
    /// 29682 and 29478. Field, value and entity are escaped and written in that order.
    /// </summary>
    public string SendUpdateRequest(string entity, string field, string value)
    {
        string reply = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                    request.Method = ResourceStrings.LookupString(24697);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(29646));
                    request.ProtocolVersion = HttpVersion.Version11;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(28667));
                    postString.Append(ResourceStrings.LookupString(28304));
                    postString.Append(ResourceStrings.LookupString(28322));
                    postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                    postString.Append(ResourceStrings.LookupString(28388));
                    postString.Append(ResourceStrings.LookupString(28169));
                    postString.Append(ResourceStrings.LookupString(28186));
                    postString.Append(ResourceStrings.LookupString(29682));
                    postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                    postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                    postString.Append(ResourceStrings.LookupString(27789) + SecurityElement.Escape(field) + ResourceStrings.LookupString(27782));
                    postString.Append(ResourceStrings.LookupString(27800) + SecurityElement.Escape(value) + ResourceStrings.LookupString(27793));
                    postString.Append(ResourceStrings.LookupString(28006) + SecurityElement.Escape(entity) + ResourceStrings.LookupString(28017));
                    postString.Append(ResourceStrings.LookupString(29478));
                    postString.Append(ResourceStrings.LookupString(28121));
                    postString.Append(ResourceStrings.LookupString(28116));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string responseData = responseReader.ReadToEnd();
                    reply = responseData;
                }
                catch
                {
                }
            }
        }

        return reply;
    }

    /// <summary>
    /// Shares the endpoint, the host override, the unlimited timeout and the credential block with
    /// SubmitBatchRequest. Instead of a FormParameter list, it writes one escaped name/value pair
    /// after the credentials. It leaves out the list framing 30140, 30156, 30172 and 30179. The raw
    /// reply comes back, or empty on failure or when logged out.
    /// </summary>
    public string SendDetailedRequest(string attachmentId, string fileType, string detailName, string detailValue)
    {
        string responseData = string.Empty;

        if (_serverUri != null)
        {
            if (_sSessionId != string.Empty)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(30701)));
                    request.Method = ResourceStrings.LookupString(24697);
                    request.Host = ResourceStrings.LookupString(30706);
                    request.ContentType = ResourceStrings.LookupString(24700);
                    request.Headers.Add(ResourceStrings.LookupString(29514));
                    request.ProtocolVersion = HttpVersion.Version11;
                    request.Timeout = -1;
                    Stream stream = request.GetRequestStream();
                    StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                    StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                    postString.Append(ResourceStrings.LookupString(30539));
                    postString.Append(ResourceStrings.LookupString(30458));
                    // Operation block 29543 takes the place of the 30218 that SubmitBatchRequest
                    // writes at this position.
                    postString.Append(ResourceStrings.LookupString(29543));
                    postString.Append(ResourceStrings.LookupString(30244) + SecurityElement.Escape(attachmentId) + ResourceStrings.LookupString(30262));
                    postString.Append(ResourceStrings.LookupString(30273));
                    postString.Append(ResourceStrings.LookupString(30294));
                    postString.Append(ResourceStrings.LookupString(30330) + _sWorkspaceID + ResourceStrings.LookupString(30090));
                    postString.Append(ResourceStrings.LookupString(30085));
                    postString.Append(ResourceStrings.LookupString(30120));
                    postString.Append(ResourceStrings.LookupString(30194));
                    postString.Append(ResourceStrings.LookupString(29959));
                    postString.Append(ResourceStrings.LookupString(29995) + SecurityElement.Escape(fileType) + ResourceStrings.LookupString(30011));
                    postString.Append(ResourceStrings.LookupString(30006) + SecurityElement.Escape(_sUserID) + ResourceStrings.LookupString(30023));
                    postString.Append(ResourceStrings.LookupString(30035) + SecurityElement.Escape(_sPassword) + ResourceStrings.LookupString(30060));
                    postString.Append(ResourceStrings.LookupString(30072));
                    postString.Append(ResourceStrings.LookupString(29827));
                    // The single detail pair, wrapped by 29340/29359 and 29371/29362, fills the
                    // slot where SubmitBatchRequest has 29847. It closes with 29386 before the
                    // shared trailer 29857/29872.
                    postString.Append(ResourceStrings.LookupString(29340) + SecurityElement.Escape(detailName) + ResourceStrings.LookupString(29359));
                    postString.Append(ResourceStrings.LookupString(29371) + SecurityElement.Escape(detailValue) + ResourceStrings.LookupString(29362));
                    postString.Append(ResourceStrings.LookupString(29386));
                    postString.Append(ResourceStrings.LookupString(29857));
                    postString.Append(ResourceStrings.LookupString(29872));

                    postStreamWriter.Write(postString.ToString());
                    postStreamWriter.Close();

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    responseData = responseReader.ReadToEnd();
                }
                catch
                {
                }
            }
        }

        return responseData;
    }

    /// <summary>
    /// Logs in. It validates both IDs as GUIDs, posts the escaped user ID and password, and looks
    /// for the session marker 29303 in the reply. The session is accepted only when the text from
    /// 13 characters past that marker up to 28158 parses as a GUID. In that case the credentials
    /// and server URI are stored and the method returns true. Every other outcome returns false.
    /// </summary>
    public bool ConfigureConnection(string userId, string password, string serverUrl, string projectId, string workspaceId)
    {
        string reply = string.Empty;
        bool succeeded = false;
        // invalidId collects the result of both GUID checks, so one bad ID is enough to skip the
        // login request.
        bool invalidId = false;

        try
        {
            // Guid.Parse throws on null, empty or badly formed text. The catch records that, and
            // the field keeps its old value. Each ID is checked on its own, so a valid project ID
            // is stored even when the workspace ID is rejected.
            Guid.Parse(projectId);
            _sProjectID = projectId;
        }
        catch
        {
            invalidId = true;
        }

        try
        {
            Guid.Parse(workspaceId);
            _sWorkspaceID = workspaceId;
        }
        catch
        {
            invalidId = true;
        }

        // Empty strings or an invalid ID skip the request and return false. Any earlier session
        // stays as it was.
        if (serverUrl != string.Empty && userId != string.Empty && password != string.Empty && !invalidId)
        {
            try
            {
                // The URL is parsed here only to build the request. _serverUri is assigned only
                // after the returned session passes its check. A malformed URL throws into the
                // catch and leaves the stored connection unchanged.
                Uri mySiteUri = new Uri(serverUrl);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(mySiteUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(29383));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(29437));
                // User ID and password use the 29229/29240 openers but close with the same
                // 30023/30060 strings as the batch calls. This is the only envelope without a
                // session identifier.
                postString.Append(ResourceStrings.LookupString(29229) + SecurityElement.Escape(userId) + ResourceStrings.LookupString(30023));
                postString.Append(ResourceStrings.LookupString(29240) + SecurityElement.Escape(password) + ResourceStrings.LookupString(30060));
                postString.Append(ResourceStrings.LookupString(29259));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(29275));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Unlike the other calls, this one reads the body without keeping the reader in a
                // named local. The text still lands in reply for the marker search.
                reply = new StreamReader(response.GetResponseStream()).ReadToEnd();
            }
            catch
            {
            }

            // When the marker is absent, including after a failed request, no field changes except
            // the project and workspace IDs set above, so an earlier session stays active.
            if (reply.Contains(ResourceStrings.LookupString(29303)))
            {
                // A marker at index 20 puts the session start at index 33. The candidate is the
                // text from there up to the next 28158.
                _sSessionId = reply.Substring(reply.IndexOf(ResourceStrings.LookupString(29303)) + 13);
                int endIndex = _sSessionId.IndexOf(ResourceStrings.LookupString(28158));
                // A missing end marker makes the candidate empty, which Guid.Parse then rejects,
                // clearing the session.
                _sSessionId = (endIndex >= 0) ? _sSessionId.Substring(0, endIndex) : string.Empty;

                reply = _sSessionId;

                try
                {
                    // Parsing the candidate as a GUID is the success test. User ID, password and
                    // URI are stored only after it passes, so _serverUri is never non-null
                    // alongside a session that failed the parse.
                    Guid.Parse(reply);

                    _sUserID = userId;
                    _sPassword = password;
                    // The URL is parsed a second time. It already succeeded above, so the stored
                    // URI equals the one the login was sent to.
                    _serverUri = new Uri(serverUrl);

                    succeeded = true;
                }
                catch
                {
                    succeeded = false;

                    // On rejection all session state is cleared, including any earlier login.
                    // Project and workspace IDs keep the values set at the top of the method.
                    _sSessionId = string.Empty;
                    _sUserID = string.Empty;
                    _sPassword = string.Empty;
                    _serverUri = null;
                }
            }
        }

        return succeeded;
    }

    /// <summary>
    /// Asks the server to end the session, then drops the local state whatever the answer. It
    /// returns true only when the reply contains 29161. False covers both being already logged out
    /// and a logout the server did not confirm.
    /// </summary>
    public bool ClearSession()
    {
        string reply = string.Empty;
        bool succeeded = false;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(29057));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                // The logout envelope carries only the session identifier and operation block
                // 29118, with no project, workspace or arguments.
                postString.Append(ResourceStrings.LookupString(29118));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                reply = new StreamReader(response.GetResponseStream()).ReadToEnd();
            }
            catch
            {
            }

            // Success depends on a marker anywhere in the reply. An empty reply from a swallowed
            // exception gives false.
            if (reply.Contains(ResourceStrings.LookupString(29161)))
            {
                succeeded = true;
            }

            // Clearing comes after the request and outside the try, so even a failed network call
            // leaves the instance logged out. Project and workspace IDs are kept for a later
            // ConfigureConnection.
            _sSessionId = string.Empty;
            _sUserID = string.Empty;
            _sPassword = string.Empty;
            _serverUri = null;

            break;
        }

        return succeeded;
    }

    /// <summary>
    /// Posts recipient, subject and body, escaped, under operation block 28949, and discards the
    /// reply. It has no return value and an empty catch, so the caller gets no signal of a
    /// logged-out state, a network failure or a rejection by the server.
    /// </summary>
    public void SendNotification(string recipient, string subject, string body)
    {
        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(29178));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(28949));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                // Recipient, subject and body use the wrapper pairs 28992/29017, 29011/29039 and
                // 29028/29043. SendExtendedNotification reuses them for the same arguments.
                postString.Append(ResourceStrings.LookupString(28992) + SecurityElement.Escape(recipient) + ResourceStrings.LookupString(29017));
                postString.Append(ResourceStrings.LookupString(29011) + SecurityElement.Escape(subject) + ResourceStrings.LookupString(29039));
                postString.Append(ResourceStrings.LookupString(29028) + SecurityElement.Escape(body) + ResourceStrings.LookupString(29043));
                postString.Append(ResourceStrings.LookupString(28811));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The body is read to the end even though the text is thrown away, which completes
                // the exchange before the method returns.
                new StreamReader(response.GetResponseStream()).ReadToEnd();
            }
            catch
            {
            }

            break;
        }
    }

    /// <summary>
    /// Extends SendNotification with sender and copy-to fields. It has its own header 28806 and
    /// operation blocks 28873 and 28696. The reply is discarded in the same way, and failure stays
    /// silent.
    /// </summary>
    public void SendExtendedNotification(string recipient, string sender, string copyTo, string subject, string body)
    {
        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(28806));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(28873));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(28992) + SecurityElement.Escape(recipient) + ResourceStrings.LookupString(29017));
                // Sender and copy-to are written between recipient and subject, wrapped by
                // 28924/28917 and 28687/28679.
                postString.Append(ResourceStrings.LookupString(28924) + SecurityElement.Escape(sender) + ResourceStrings.LookupString(28917));
                postString.Append(ResourceStrings.LookupString(28687) + SecurityElement.Escape(copyTo) + ResourceStrings.LookupString(28679));
                postString.Append(ResourceStrings.LookupString(29011) + SecurityElement.Escape(subject) + ResourceStrings.LookupString(29039));
                postString.Append(ResourceStrings.LookupString(29028) + SecurityElement.Escape(body) + ResourceStrings.LookupString(29043));
                postString.Append(ResourceStrings.LookupString(28696));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                new StreamReader(response.GetResponseStream()).ReadToEnd();
            }
            catch
            {
            }

            break;
        }
    }

    /// <summary>
    /// Uses the same bool parsing as CheckAccessGranted: marker 27771 plus 12, cut at 28158,
    /// upper-case, compare with 24918. It sends reference, name and key, escaped, under operation
    /// block 28777. False covers a refusal, a missing marker, a logged-out state and a failed
    /// request alike.
    /// </summary>
    public bool ValidateAccount(string reference, string name, string key)
    {
        string result = string.Empty;
        bool fResult = false;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(28707));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(28777));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(27684) + SecurityElement.Escape(reference) + ResourceStrings.LookupString(27720));
                // Name and key use the 32663/32673 and 32700/32705 wrappers, which ValidateLicense
                // shares.
                postString.Append(ResourceStrings.LookupString(32663) + SecurityElement.Escape(name) + ResourceStrings.LookupString(32673));
                postString.Append(ResourceStrings.LookupString(32700) + SecurityElement.Escape(key) + ResourceStrings.LookupString(32705));
                postString.Append(ResourceStrings.LookupString(32727));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                result = responseReader.ReadToEnd();
            }
            catch
            {
            }

            if (!result.Contains(ResourceStrings.LookupString(27771)))
            {
                break;
            }

            // The same 12-character offset as the other bool calls: a marker at index 8 makes the
            // value start at index 20.
            result = result.Substring(result.IndexOf(ResourceStrings.LookupString(27771)) + 12);
            int endIndex = result.IndexOf(ResourceStrings.LookupString(28158));
            if (endIndex < 0)
            {
                break;
            }
            result = result.Substring(0, endIndex).ToUpper();

            fResult = (result == ResourceStrings.LookupString(24918)) ? true : false;

            break;
        }

        return fResult;
    }

    /// <summary>
    /// Differs from ValidateAccount only in header 32765, operation blocks 32570 and 32414, and the
    /// license wrapper 32615/32394 in place of the reference wrapper. Result parsing is the same,
    /// so only an exact upper-cased match with 24918 returns true.
    /// </summary>
    public bool ValidateLicense(string license, string name, string key)
    {
        string result = string.Empty;
        bool fResult = false;

        while (true)
        {
            if (_serverUri == null)
            {
                break;
            }

            if (_sSessionId == string.Empty)
            {
                break;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_serverUri, ResourceStrings.LookupString(24663)));
                request.Method = ResourceStrings.LookupString(24697);
                request.ContentType = ResourceStrings.LookupString(24700);
                request.Headers.Add(ResourceStrings.LookupString(32765));
                request.ProtocolVersion = HttpVersion.Version11;
                Stream stream = request.GetRequestStream();
                StreamWriter postStreamWriter = new StreamWriter(stream, Encoding.ASCII);

                StringBuilder postString = new StringBuilder(ResourceStrings.LookupString(28610));
                postString.Append(ResourceStrings.LookupString(28667));
                postString.Append(ResourceStrings.LookupString(28304));
                postString.Append(ResourceStrings.LookupString(28322));
                postString.Append(ResourceStrings.LookupString(28375) + _sSessionId + ResourceStrings.LookupString(28397));
                postString.Append(ResourceStrings.LookupString(28388));
                postString.Append(ResourceStrings.LookupString(28169));
                postString.Append(ResourceStrings.LookupString(28186));
                postString.Append(ResourceStrings.LookupString(32570));
                postString.Append(ResourceStrings.LookupString(28252) + _sProjectID + ResourceStrings.LookupString(28258));
                postString.Append(ResourceStrings.LookupString(28273) + _sWorkspaceID + ResourceStrings.LookupString(28033));
                postString.Append(ResourceStrings.LookupString(32615) + SecurityElement.Escape(license) + ResourceStrings.LookupString(32394));
                postString.Append(ResourceStrings.LookupString(32663) + SecurityElement.Escape(name) + ResourceStrings.LookupString(32673));
                postString.Append(ResourceStrings.LookupString(32700) + SecurityElement.Escape(key) + ResourceStrings.LookupString(32705));
                postString.Append(ResourceStrings.LookupString(32414));
                postString.Append(ResourceStrings.LookupString(28121));
                postString.Append(ResourceStrings.LookupString(28116));

                postStreamWriter.Write(postString.ToString());
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseReader = new StreamReader(response.GetResponseStream());
                result = responseReader.ReadToEnd();
            }
            catch
            {
            }

            if (!result.Contains(ResourceStrings.LookupString(27771)))
            {
                break;
            }

            // Value extraction and comparison match ValidateAccount step for step. A missing 28158
            // after the marker returns false.
            result = result.Substring(result.IndexOf(ResourceStrings.LookupString(27771)) + 12);
            int endIndex = result.IndexOf(ResourceStrings.LookupString(28158));
            if (endIndex < 0)
            {
                break;
            }
            result = result.Substring(0, endIndex).ToUpper();

            fResult = (result == ResourceStrings.LookupString(24918)) ? true : false;

            break;
        }

        return fResult;
    }

    /// <summary>
    /// Name/value pair that SubmitBatchRequest turns into XML fragments. The setters are protected,
    /// so after construction only a subclass can change the values.
    /// </summary>
    public class FormParameter
    {
        private string _fieldName;

        private string _fieldValue;

        public FormParameter(string fieldName, string fieldValue)
        {
            // The constructor assigns through the properties, so a subclass that overrides nothing
            // still ends up with both backing fields set.
            FieldName = fieldName;
            FieldValue = fieldValue;
        }

        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            protected set
            {
                _fieldName = value;
            }
        }

        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            protected set
            {
                _fieldValue = value;
            }
        }

        public string ToXmlFragment()
        {
            // Both the name and the value are escaped here, which is why SubmitBatchRequest
            // appends the fragment as it is. The wrappers 32443, 32461 and 32475 frame the name
            // first and the value second.
            return ResourceStrings.LookupString(32443) + SecurityElement.Escape(FieldName) + ResourceStrings.LookupString(32461) + SecurityElement.Escape(FieldValue) + ResourceStrings.LookupString(32475);
        }
    }
}
