<%@ Page Language="C#" %>
<%@ Import Namespace="WhitePagesWebsite.utils" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Location"] != null)
        {
            Session["SearchText"] = Request.QueryString["Location"];
        }
        using (PetDataContext context = new PetDataContext())
        {
            Results.DataSource = context.Professionals.ToList().Select(p => new ResultItem
            {
                id = p.id, name = p.name, firstname = p.firstname, lastname = p.lastname, address1 = p.address1, address2 = p.address2,
                fields = p.ProfessionalFields.Select(f => new ProfessionalFieldData { contents = f.contents, image = f.image }).ToList()
            }).ToList();
            Results.DataBind();
        }
    }

    // The popup reads its ResultItem from NamingContainer.NamingContainer: the item.
    protected void Results_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        UserControl result = new UserControl();
        result.Controls.Add(LoadControl("~/PopUpControl.ascx"));
        e.Item.Controls.Add(result);
    }
</script>
<html>
<head><title>Search</title>
<link rel="stylesheet" href="node_modules/jquery-ui-dist/jquery-ui.min.css" />
<style>.popup-open { display: block; }</style>
<script src="node_modules/jquery/dist/jquery.min.js"></script>
<script src="node_modules/jquery-ui-dist/jquery-ui.min.js"></script>
</head>
<body>
    <asp:Repeater ID="Results" runat="server" OnItemCreated="Results_ItemCreated" />
    <script>
        $('.popup-open').each(function () {
            var popup = $(this).next('.popup').dialog({ autoOpen: false, width: 400 });
            $(this).click(function () { popup.dialog('open'); return false; });
        });
    </script>
</body>
</html>
