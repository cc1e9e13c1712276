<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        int id = int.Parse(Request.QueryString["PracticeID"]);
        using (PetDataContext db = new PetDataContext())
            Response.BinaryWrite(db.PracticeImages.First(p => p.accountid == id).image.ToArray());
    }
</script>