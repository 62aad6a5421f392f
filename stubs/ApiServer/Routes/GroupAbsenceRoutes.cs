// Part of the back-end stand-in: GroupAbsence/*, on the absence
// groups and the booked requests and absences of Data/absence.json (see AbsenceRoutes).
using Telrilor.MobileShared.GroupAbsence;

namespace ApiServer.Routes
{
    public static class GroupAbsenceRoutes
    {
        public static void Map(Api api)
        {
            // Query: UserSessionId. The groups the user may view.
            api.Get("GroupAbsence/GetAbsenceGroups", c =>
            {
                var groups = new AbsenceGroups();
                groups.AddRange(AbsenceRoutes.Data(c.Store).Groups
                    .Where(g => g.Viewers.Contains(c.User.EmployeeId))
                    .Select(g => new AbsenceGroup { Id = g.Id, Name = g.Name }));
                return groups;
            });

            // Query: UserSessionId, groupId, startDate, endDate. Every member with one cell a day
            // of each booked request and absence in the period.
            api.Get("GroupAbsence/GetAbsencesForGroupViewer", c =>
            {
                var data = AbsenceRoutes.Data(c.Store);
                var groupId = c.RequiredLong("groupId");
                var group = data.Groups.FirstOrDefault(g => g.Id == groupId) ?? throw new ApiError(404, $"Absence group {groupId} does not exist.");
                if (!group.Viewers.Contains(c.User.EmployeeId))
                    throw new ApiError(403, $"You may not view absence group {group.Name}.");
                var (start, end) = AbsenceRoutes.Period(c, "startDate", "endDate");

                var view = new GroupAbsenceView { StartDate = start };
                view.Legend.AddRange(AbsenceRoutes.Legend(data, group.Members));
                foreach (var memberId in group.Members)
                {
                    var member = new GroupAbsenceViewCell { EmployeeId = memberId, EmployeeName = c.Store.FindEmployee(memberId)?.Naam ?? memberId.ToString() };
                    member.Absences.AddRange(AbsenceRoutes.Cells(data, memberId, start, end));
                    view.GroupAbsenceData.Add(member);
                }
                return view;
            });
        }
    }
}
