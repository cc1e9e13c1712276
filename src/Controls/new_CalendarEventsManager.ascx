<%@ Control Language="C#" AutoEventWireup="true"
    Inherits="Controls_new_CalendarEventsManager" %>
<asp:Label ID="appointmentidlbl" runat="server" Visible="false"></asp:Label>
<asp:Panel ID="createPanel" CssClass="slotassigndialog" runat="server" Visible="false">
        Date: <asp:Label ID="dateLbl" runat="server"></asp:Label>
        <br /><br />
        <div class="event_item">
			<div class="title">
				Start Time:
			</div>
			<div class="value">
				<asp:DropDownList ID="startTimeDropDown" runat="server"
                AutoPostBack="True" OnSelectedIndexChanged="startTimeDropDown_SelectedIndexChanged"></asp:DropDownList>
			</div>
			<br style="clear:both"/>
        </div>
        <div class="event_item">
			<div class="title">
				End Time:
			</div>
			<div class="value">
				<asp:DropDownList ID="endTimeDropDown" runat="server"></asp:DropDownList>
			</div>
			<br style="clear:both"/>
        </div>
        <div class="event_item">
			<div class="title">
				Recurrence:
			</div>
			<div class="value">
		        <asp:DropDownList ID="recurrenceDropDown" runat="server" AutoPostBack="True"
                OnSelectedIndexChanged="recurrenceDropDown_SelectedIndexChanged">
                    <asp:ListItem Text="No recurrence " Value=""></asp:ListItem>
                    <asp:ListItem Text="Daily" Value="DAILY"></asp:ListItem>
                    <asp:ListItem Text="Weekly" Value="WEEKLY"></asp:ListItem>
                    <asp:ListItem Text="Monthly" Value="MONTHLY"></asp:ListItem>
                </asp:DropDownList>
			</div>
			<br style="clear:both"/>
        </div>
        <div id="recurrencePanel" runat="server" visible="False">
        <div class="event_item">
			<div class="title">
				Recurrence Ends:
			</div>
			<div class="value">
				<asp:DropDownList ID="recurrenceEndDropDown" runat="server">
                    <asp:ListItem Text="-" Value=""></asp:ListItem>
                    <asp:ListItem Text="1 week" Value="WEEKLY"></asp:ListItem>
                    <asp:ListItem Text="1 month" Value="MONTHLY"></asp:ListItem>
                    <asp:ListItem Text="3 months" Value="3MONTHS"></asp:ListItem>
                </asp:DropDownList>
			</div>
			<br style="clear:both"/>
        </div>
        <div class="event_item">
			<div class="title">
				Days:
			</div>
			<div class="value days">
				<asp:Repeater runat="server" ID="RepeaterWeekDays">
					<ItemTemplate>
						<asp:CheckBox runat="server" ID="CheckBoxDay" Text='<%# Convert.ToString(Container.DataItem, System.Globalization.CultureInfo.CurrentCulture) %>' Checked="True"></asp:CheckBox>
					</ItemTemplate>
				</asp:Repeater>
			</div>
			<br style="clear:both"/>
        </div>
        </div>
        <asp:ImageButton ID="createEvent" runat="server" Text="Create" ImageUrl="~/providers/img/btn_app_slot_create.png"
            OnClick="createEvent_Click"/>
        <img style="margin-top: 10px; margin-left: 80px;" runat="server" src="~/elements2/pmypetlogo.gif" />
</asp:Panel>
<asp:Panel ID="viewPanel" CssClass="tooltipdialog" runat="server" Visible="False">
        <asp:Label ID="TimeLbl" runat="server" CssClass="lbltime"></asp:Label>
        <span class="lbl" id="lbl1" runat="server">Type:</span> <asp:Label CssClass="lblptype txt" ID="patienttypelbl" runat="server"></asp:Label>
        <span class="lbl" id="lbl2" runat="server">Provider:</span> <asp:Label CssClass="lblprovider txt" ID="providerlbl" runat="server"></asp:Label>
        <span class="lbl gap" id="lbl3" runat="server">Status:</span> <asp:Label CssClass="lblstatus txt gap" ID="statuslbl" runat="server"></asp:Label>
       
        <asp:Label ID="userLocked" runat="server"></asp:Label>
        <asp:Label ID="dateeditLbl" runat="server"></asp:Label>        
        <asp:Label ID="titleEditTxtBox" runat="server" Text="New Appointment Slot" Width="400px"></asp:Label>
       
        
       
        <asp:LinkButton ID="editEvent" runat="server" Text="Edit" Visible="False" 
            OnClick="editEvent_Click"></asp:LinkButton>
        <asp:Button ID="deleteEvent" Text="Delete occurence only" runat="server" 
            CommandName="single" CommandArgument=""
            OnClick="deleteEvent_Click" CssClass="btn_edit_events"></asp:Button>
       <asp:Button ID="deleteEventRecurrence" Text="Delete all events in this series" 
            CommandName="recurrence" CommandArgument="" runat="server"
            OnClick="deleteEvent_Click" CssClass="btn_edit_events btn_del_all"></asp:Button>
                <img id="Img1" style="margin-top: 10px; margin-left: 80px;" runat="server" 
             src="~/elements2/pmypetlogo.gif" />
</asp:Panel>
