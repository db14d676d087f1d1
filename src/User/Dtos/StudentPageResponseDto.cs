/*
 * Defines one row of the paged student list returned by GetStudentPageAsync, plus the Albums item
 * type that StudentResponseDto also uses.
 */
using System;
using System.Collections.Generic;
using QuaviNia.XTime.Enum;


namespace QuaviNia.XTime.MCN.User.Dtos
{
    public class StudentPageResponseDto
    {
        public Guid UserId { get; set; }
        
        public string Name { get; set; }
        
        public string PhoneNumber { get; set; }

        public Sex Sex { get; set; }
        
        public string Avatar { get; set; }
        
        public DateTime StudyStartDate { get; set; }
        
        public string DouYinName { get; set; }
        
        public string DouYinId { get; set; }
        
        public Guid TeacherId { get; set; }
        
        public string TeacherName { get; set; }
    
        public string UserAddress { get; set; }
    
        public string UserSynopsis { get; set; }

        /// <summary>
        /// Starts as an empty list, so a row with no albums serialises as [] rather than null.
        /// </summary>
        public List<Albums> Albums { get; set; } = new();
    }

    /// <summary>
    /// Minimal album reference holding only its Id and Title.
    /// </summary>
    public class Albums
    {
        public Guid Id { get; set; }

        public string Title { get; set; }
    }
}
