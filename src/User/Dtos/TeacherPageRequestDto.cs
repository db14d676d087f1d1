/*
 * Teacher list page request, shaped like StudentPageRequestDto: PagingBase paging plus a Keyword
 * of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.XTime.MCN.User.Dtos
{
    public class TeacherPageRequestDto : PagingBase
    {
        /// <summary>
        /// 关键字
        /// </summary>
        [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Keyword { get; set; }
    }
}
