/// <remarks>How the frame is to pass the downloaded data on (the offline PRM transfer uses ftp).</remarks>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum CetControlDownloadDataDownloadInfoServiceType {
    
    /// <remarks/>
    ftp,
}

/// <remarks>The encoding of the data stream.</remarks>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum CetControlDownloadDataDownloadInfoStreamMimetype {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("application/base64")]
    applicationbase64,
}
