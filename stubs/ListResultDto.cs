// Stand-in for ABP's ListResultDto.
namespace Volo.Abp.Application.Dtos;

public record ListResultDto<T>(IReadOnlyList<T> Items);
