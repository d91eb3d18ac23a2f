using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// Client of the project's web service. Every call is a form POST to the service address given
/// at Connect, the operation's name appended ("connect", "query", "update", ...), with the
/// session and the call's fields; the reply body is the answer. A failed call answers empty.
/// </summary>
internal class ExportFilter
{
    /// <summary>One named parameter of a query.</summary>
    public class QueryParameter
    {
        public QueryParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    private string address = string.Empty;
    private string session = string.Empty;

    public bool Connect(string address, string workspace, string userName, string password, string environment)
    {
        this.address = address.EndsWith("/") ? address : address + "/";
        session = string.Empty;
        session = Post("connect", "workspace", workspace, "user", userName, "password", password, "environment", environment);
        return session != string.Empty;
    }

    public bool IsSessionExpired()
    {
        return session == string.Empty || Post("session") != "active";
    }

    public string RunQuery(string source, string name, QueryParameter[] parameters)
    {
        List<string> fields = new List<string> { "source", source, "name", name };
        foreach (QueryParameter parameter in parameters)
        {
            fields.Add("parameter." + parameter.Name);
            fields.Add(parameter.Value);
        }
        return Post("query", fields.ToArray());
    }

    /// <summary>The service's address for a page key; empty when it knows none.</summary>
    public string GetServiceAddress(string key)
    {
        return Post("address", "key", key);
    }

    /// <summary>The address with the parameter added to its query string.</summary>
    public string AddParameter(string serviceAddress, string name, string value)
    {
        return serviceAddress + (serviceAddress.Contains("?") ? "&" : "?") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value);
    }

    public bool UpdateValue(string source, string field, string value)
    {
        return Post("update", "source", source, "field", field, "value", value) != string.Empty;
    }

    /// <summary>A new object key of the type; empty when the service gives none.</summary>
    public string RequestKey(string typeName)
    {
        return Post("key", "type", typeName);
    }

    public bool ReleaseId(string id)
    {
        return Post("release", "id", id) != string.Empty;
    }

    /// <summary>The key of the relation of this kind between the two objects.</summary>
    public string FindRelationKey(string relation, string sourceId, string targetId)
    {
        return Post("relation", "relation", relation, "source", sourceId, "target", targetId);
    }

    public bool DeleteObject(string key)
    {
        return Post("delete", "key", key) != string.Empty;
    }

    public bool RemoveRelation(string relation, string sourceId, string targetId)
    {
        return Post("unrelate", "relation", relation, "source", sourceId, "target", targetId) != string.Empty;
    }

    public bool AddPropertyUpdate(string id, string name, string value)
    {
        return Post("property", "id", id, "name", name, "value", value) != string.Empty;
    }

    /// <summary>Sends a file through an import template (its upload name given apart).</summary>
    public bool Import(string source, string name, string uploadName, string filePath)
    {
        return Post("import", "source", source, "name", name, "file", uploadName,
            "content", Convert.ToBase64String(File.ReadAllBytes(filePath))) != string.Empty;
    }

    private string Post(string operation, params string[] fields)
    {
        if (address == string.Empty)
            return string.Empty;
        try
        {
            StringBuilder body = new StringBuilder("session=" + Uri.EscapeDataString(session));
            for (int i = 0; i + 1 < fields.Length; i += 2)
                body.Append("&" + Uri.EscapeDataString(fields[i]) + "=" + Uri.EscapeDataString(fields[i + 1] ?? string.Empty));
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                web.Encoding = Encoding.UTF8;
                return web.UploadString(address + operation, body.ToString());
            }
        }
        catch (WebException)
        {
            return string.Empty;
        }
    }
}
