<%@ Page Language="C#" %>
<%@ Register TagPrefix="ob" Namespace="ObnoRia.LANTAVOForm" Assembly="ObnoRia.LANTAVOForm" %>
<%@ Register TagPrefix="site" Namespace="Example" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <meta charset="utf-8" />
    <title>LANTAVOForm</title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- The tag's attributes stand in for the settings that SharePoint keeps for the part. --%>
        <site:PartZone runat="server">
            <ob:LANTAVOForm ID="LANTAVOForm1" runat="server"
                _masterlist="64b51a93-bc33-4bce-a420-8754430cd33a"
                _Detaillsit="d8ac3cbf-9819-4ae3-89b9-4558aca3c873"
                _AzmonList="9bbf4528-6eb7-4f3b-89b3-4238a2063f04"
                _AzmonDetail="4519c5b8-6f77-4f26-8390-cf14a1d8f943"
                _PerGuid="e59301a1-9859-4545-9547-d7002acb8576"
                _typeazmmon="آزمون"
                _codeazmoon="1001" />
        </site:PartZone>
    </form>
</body>
</html>
