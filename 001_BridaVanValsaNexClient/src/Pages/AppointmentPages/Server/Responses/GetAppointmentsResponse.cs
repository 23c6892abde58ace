/*
 * Models the reply to the appointment query: the base response fields plus an appointments list,
 * which starts empty so a missing field leaves no null.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Server.Responses;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Server.Responses
{
    public class GetAppointmentsResponse : Response
    {
        public List<Appointment> Appointments
		{
			get;
			set;
		}

        public GetAppointmentsResponse()
        {
			Appointments = new List<Appointment>();
        }
    }
}
