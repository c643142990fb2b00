// Stand-in for ABP's Volo.Abp.Application.Dtos.ListResultDto.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items => items;
}
