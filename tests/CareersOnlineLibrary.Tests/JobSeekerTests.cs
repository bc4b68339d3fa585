/*
 * Tests job-seeker registration, sign-in, profile and password updates and resume paths through
 * the controller. Register gives each member a fresh GUID email, so the extra registrations and
 * repeated runs do not collide on email. Each update call returns a count that the tests expect to
 * be 1 for a matching row and 0 otherwise.
 */
using System;
using CareersOnlineLibrary.Controller;
using CareersOnlineLibrary.Entity;
using Xunit;

namespace CareersOnlineLibrary.Tests
{
    public class JobSeekerTests
    {
        private readonly CareersOnlineController controller = new CareersOnlineController();

        private TRAProfile Register()
        {
            TRAProfile member = new TRAProfile
            {
                FirstName = "Thandi", LastName = "Moyo", Gender = "Female", Email = Guid.NewGuid() + "@example.com",
                ContactNumber = "0721234567", Country = "Kenya", Password = "secret1"
            };
            // Later calls such as GetTRAProfileByProfileID, UpdateJobSeekerProfile and the resume
            // calls take this ID, so it is copied onto the member.
            member.ProfileID = controller.CreateTRAProfile(member);
            return member;
        }

        [Fact]
        public void A_registered_job_seeker_is_read_back_by_profile_id()
        {
            TRAProfile member = Register();
            // A second registration must get a different ID.
            Assert.NotEqual(member.ProfileID, Register().ProfileID);
            TRAProfile read = controller.GetTRAProfileByProfileID(member.ProfileID);

            Assert.True(member.ProfileID > 0);
            Assert.Equal(new[] { "Thandi", "Moyo", "Female", member.Email, "0721234567", "Kenya", "secret1" },
                new[] { read.FirstName, read.LastName, read.Gender, read.Email, read.ContactNumber, read.Country, read.Password });
        }

        [Fact]
        public void Sign_in_needs_the_email_address_and_its_password()
        {
            TRAProfile member = Register();
            // A second member with the same password but another email shows that sign-in matches
            // on the email, not on the password alone.
            Register();

            TRAProfile signedIn = controller.GetTRAProfile(member.Email, "secret1");
            Assert.Equal(member.ProfileID, signedIn.ProfileID);
            Assert.Equal("Moyo", signedIn.LastName);
            // A wrong password gives null, not an empty profile.
            Assert.Null(controller.GetTRAProfile(member.Email, "wrong"));
        }

        [Fact]
        public void A_profile_update_stores_the_changed_fields_and_misses_an_unknown_id()
        {
            TRAProfile member = Register();
            member.LastName = "Ncube";
            member.Country = "Namibia";

            Assert.Equal(1, controller.UpdateJobSeekerProfile(member));
            TRAProfile read = controller.GetTRAProfileByProfileID(member.ProfileID);
            Assert.Equal("Ncube", read.LastName);
            Assert.Equal("Namibia", read.Country);
            // FirstName was not changed on the object, so it must come back as first registered.
            Assert.Equal("Thandi", read.FirstName);

            member.ProfileID = int.MaxValue;
            // No row has ID int.MaxValue, so nothing is updated.
            Assert.Equal(0, controller.UpdateJobSeekerProfile(member));
        }

        [Fact]
        public void The_password_changes_only_with_the_current_one()
        {
            TRAProfile member = Register();
            member.Password = "wrong";
            member.NewPassword = "secret2";
            Assert.Equal(0, controller.UpdatePassWord(member));
            // The failed change left the old password working.
            Assert.NotNull(controller.GetTRAProfile(member.Email, "secret1"));

            member.Password = "secret1";
            Assert.Equal(1, controller.UpdatePassWord(member));
            Assert.NotNull(controller.GetTRAProfile(member.Email, "secret2"));
            // After the change only the new password signs in.
            Assert.Null(controller.GetTRAProfile(member.Email, "secret1"));
        }

        [Fact]
        public void A_resume_path_is_recorded_then_replaced()
        {
            TRAProfile member = Register();
            // Another member's resume exists first, so the 0 below shows UpdateResumeDocument
            // matches on this member's profile ID, not on any resume row.
            Assert.Equal(1, controller.CreateResumeDocument("/resumes/other.pdf", Register().ProfileID));

            Assert.Equal(0, controller.UpdateResumeDocument("/resumes/new.pdf", member.ProfileID));
            Assert.Equal(1, controller.CreateResumeDocument("/resumes/cv.pdf", member.ProfileID));
            Assert.Equal(1, controller.UpdateResumeDocument("/resumes/new.pdf", member.ProfileID));
        }
    }
}
