/*
 * Student list page request: PagingBase paging plus a Keyword filter of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.XTime.MCN.User.Dtos
{
    public class StudentPageRequestDto : PagingBase
    {
        /// <summary>
        /// 关键字
        /// </summary>
        [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Keyword { get; set; }
    }
}
