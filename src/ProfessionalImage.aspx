<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        int id = int.Parse(Request.QueryString["professionalid"]);
        using (PetDataContext db = new PetDataContext())
            Response.BinaryWrite(db.Professionals.First(p => p.id == id).image.ToArray());
    }
</script>